using UnityEngine;

/// <summary>
/// Sets the sort order from local height, so lower objects draw on top.
/// </summary>
public class LayerSetTest : MonoBehaviour {
    const int topLayer = 300;
    [SerializeField]
    int layer;
    [SerializeField]
    SpriteRenderer sprite;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // For example, at y = 2.5 the order is (int)9997.5 = 9997.
        sprite.sortingOrder = (int)(10000-transform.localPosition.y); 
    }
}
