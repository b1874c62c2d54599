using UnityEngine;

/// <summary>
/// Logs the powers of two from 2^0 to 2^5, then 2^25.
/// </summary>
public class NewBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(Mathf.Pow(2,0));
        Debug.Log(Mathf.Pow(2,1));
        Debug.Log(Mathf.Pow(2,2));
        Debug.Log(Mathf.Pow(2,3));
        Debug.Log(Mathf.Pow(2,4));
        Debug.Log(Mathf.Pow(2,5));
        // 2^25 = 33554432, which a float still holds exactly.
        Debug.Log(Mathf.Pow(2,25));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
