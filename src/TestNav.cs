using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Logs whole seconds from tick counts, for local and UTC time.
/// </summary>
public class TestNav : MonoBehaviour {
    public int id;
	// Use this for initialization
	void Start () {
        Debug.Log((System.DateTime.Now.Ticks - 621355968000000000L) / 10000000);
        Debug.Log((System.DateTime.UtcNow.Ticks - 621355968000000000L) / 10000000);
    }
	
	// Update is called once per frame
	void Update () {
        // Update runs once only.
        enabled = false;
    }
}
