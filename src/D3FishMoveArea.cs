/*
 * A movement area given as a list of points. GetPos returns a random point in the parallelogram
 * spanned from a random point toward its two cyclic neighbours.
 */
using System;
using UnityEngine;

[Serializable]
public class D3FishMoveArea
{
    public Transform[] pointList;

    public Vector3 GetPos()
    {
        int index = UnityEngine.Random.Range(0, pointList.Length);
        Transform point0 = pointList[index];
        index++;
        if (index >= pointList.Length)
        {
            index = 0;
        }

        Transform point1 = pointList[index];
        index++;
        if (index >= pointList.Length)
        {
            index = 0;
        }

        Transform point2 = pointList[index];

        // For example, points (0,0,0), (10,0,0), (10,0,10) with index 0: the middle point is
        // (10,0,0), v1 is (-10,0,0) and v2 is (0,0,10), so x and z both land in 0..10.
        Vector3 v1 = point0.position - point1.position;
        Vector3 v2 = point2.position - point1.position;
        return point1.position + v1 * UnityEngine.Random.Range(0.0f, 1.0f) +
               v2 * UnityEngine.Random.Range(0.0f, 1.0f);
    }
}
