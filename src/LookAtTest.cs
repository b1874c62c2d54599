using UnityEngine;

/// <summary>
/// Turns to face the target each frame, with worldUp as the up hint.
/// </summary>
public class LookAtTest : MonoBehaviour {
    public Transform target;
    public Vector3 worldUp;
    // Update is called once per frame
    void Update () {
        transform.LookAt(target, worldUp);
	}
}
