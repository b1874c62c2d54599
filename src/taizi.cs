/*
 * Pressing W spawns 100 prefab copies, each at a random point within a randomly picked box
 * collider's x–y extent, transformed to world space and flattened to y 0. The colliders are
 * disabled at Start, but their size and transform are still read.
 */
using UnityEngine;

public class taizi : MonoBehaviour
{
    public BoxCollider[] canguan;
    public GameObject pre;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < canguan.Length; i++)
        {
            canguan[i].enabled = false;
        }
    }

    void GetCanGuanPos()
    {
        int n = canguan.Length;

        int index = Random.Range(0, n);
        BoxCollider col = canguan[index];
        Vector3 boxPos = col.transform.position;

        Vector3 localPos = Vector3.zero;
        // These are half extents: a size.x of 4 lets the local x fall between -2 and 2.
        float w = col.size.x / 2;
        float h = col.size.y / 2;

        localPos.x = Random.Range(-w, w);
        localPos.y = Random.Range(-h, h);

        localPos = col.transform.TransformPoint(localPos);
        localPos.y = 0;

        GameObject gM = Instantiate(pre);

        gM.transform.position = localPos;


    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            for (int i = 0; i < 100; i++)
            {
                GetCanGuanPos();
            }
        }
    }
}
