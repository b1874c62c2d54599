/*
 * At start, joins this object's DistanceJoint2D to its parent's Rigidbody2D, and logs the joint's
 * current distance each time P is pressed.
 */
using UnityEngine;


namespace CatchFish
{
    public class Rope : MonoBehaviour
    {
        void Start()
        {
            // This expects a DistanceJoint2D on this object and a Rigidbody2D on its direct
            // parent.
            gameObject.GetComponent<DistanceJoint2D> ().connectedBody = 
                gameObject.transform.parent.GetComponent<Rigidbody2D> ();
        }
        
        void Update ()
        {
            if (Input.GetKeyDown (KeyCode.P)) {
                Debug.LogError ("distance："+gameObject.GetComponent<DistanceJoint2D> ().distance);
                
            }
        }

    }
}
