using UnityEngine;
using UnityEngine.AI;

public class xunlu : MonoBehaviour
{
    public Transform tg;
    public NavMeshAgent navMesh;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns to face tg every frame, using Vector3.right as the up hint; tg must be assigned.
        Quaternion q = Quaternion.LookRotation(tg.position - transform.position, Vector3.right);

        transform.rotation = q;
    }
}
