using UnityEngine;

/// <summary>
/// Disables itself after one Update and unloads unused assets.
/// </summary>
public class TestCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        enabled = false;
        // Runs once, because enabled is set to false first.
        Resources.UnloadUnusedAssets();
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("dddddddddddddddddddd");
    }
}
