/*
 * Picks a random point inside an area described by a list of points.
 */
using DG.Tweening;
using UnityEngine;

[System.Serializable]
public class FishMoveArea
{
    public Transform[] pointList; 

    public Vector3 GetPos()
    {
        //随机三个点
        int index = Random.Range(0, pointList.Length);
        Transform p1 = pointList[index];
        index++;
        if (index >= pointList.Length)
            index = 0;

        Transform p2 = pointList[index];
        index++;
        if (index >= pointList.Length)
            index = 0;

        Transform p3 = pointList[index];

        Vector3 a = p1.position - p2.position;
        Vector3 b = p3.position - p2.position;
        // Uses a random point and the next two, wrapping to index 0, as corners; scaling both
        // edges from the middle point by independent 0–1 factors covers the whole parallelogram
        // they span.
        return p2.position + a * Random.Range(0f, 1f) + b * Random.Range(0f, 1f);
    }
}
