/*
 * Starts a DOTween tween that slides this object to x = 10 over ten seconds. While held, W, A, S
 * and D move the object at speed units per second along its local axes, and P kills the tween
 * without completing it.
 */
using UnityEngine;
using DG.Tweening;
public class MoveTest : MonoBehaviour {
    Tweener t;
    public float speed = 2;
	// Use this for initialization
	void Start () {
        t = transform.DOMoveX(10, 10);
    }
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(Vector3.up * Time.deltaTime * speed);
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(Vector3.right * Time.deltaTime * speed);
        }
        if (Input.GetKey(KeyCode.P))
        {
            t.Kill(false);
        }
    }
}
