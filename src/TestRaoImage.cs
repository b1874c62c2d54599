/*
 * Scrolls the main texture vertically by speed offset units each physics step, on this renderer's
 * own material instance.
 */
using UnityEngine;

public class TestRaoImage : MonoBehaviour {

    public float speed = 1f;
    MeshRenderer image;
    float offest = 0f;
	// Use this for initialization
	void Start () {
        image = GetComponent<MeshRenderer>();
    }

    void FixedUpdate()
    {
        offest += speed;
        Debug.Log(Time.time);
        image.material.SetTextureOffset("_MainTex",new Vector2(0, offest));
    }
}
