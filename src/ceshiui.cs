using UnityEngine;

/// <summary>
/// Makes one active copy of pre under this object.
/// </summary>
public class ceshiui : MonoBehaviour {
    public GameObject pre;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < 1; i++)
        {
          var t= Instantiate(pre, transform);
           t.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
