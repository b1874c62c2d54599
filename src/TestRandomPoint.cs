/*
 * On its first Update, moves this object to a random point in the triangle formed by a random
 * pointList entry and the next two entries, wrapping to the start of the list.
 */
using UnityEngine;

public class TestRandomPoint : MonoBehaviour {
    public Transform[] pointList;
    void Test()
    {
        int index = Random.Range(0, pointList.Length);
        Transform point = pointList[index];
        index++;
        if (index>= pointList.Length)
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
        //1
        Vector3 dirA = point1.position - point.position;//1
        Vector3 dirB = point2.position - point.position;//2

        //2
        float r = Random.Range(0f, 1f);
        // The weights r on dirB and (1 - r)·s on dirA sum to at most 1, which keeps the point
        // inside the triangle. For example, r = 0.5 and s = 0.4 give 0.5·dirB + 0.2·dirA.
        Vector3 AB = dirB * r;

        //3
        Vector3 newDir = dirA * (1 - r) * Random.Range(0f, 1f);

        //4
        Vector3 pos = point.position + AB + newDir;
        transform.position = pos;
    }
	// Update is called once per frame
	void Update () {
        enabled = false;
        Test();
    }
}
