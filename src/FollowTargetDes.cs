using UnityEngine;

/// <summary>
/// Moves toward the target at 10 units per second and destroys itself on arrival.
/// </summary>
public class FollowTargetDes : MonoBehaviour
{
	public Transform target;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (target != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, Time.deltaTime * 10);

            // The 0.1 threshold avoids waiting for an exact match.
            if (Vector3.Distance(transform.position, target.position) < 0.1f)
            {
                Destroy(gameObject);
            }
        }
    }
}
