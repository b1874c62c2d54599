/*
 * Sets a sprite's sorting order from its z position and a layer offset, either once at Start or on
 * every FixedUpdate.
 */
using UnityEngine;

public class D3SortingBehaviour : MonoBehaviour {
    public enum Mode {
        Once,
        Update
    }
    [SerializeField]
    private Mode mode;
    private const int topLayer = 300;
    [SerializeField]
    private int layer = 0;
    [SerializeField]
    private SpriteRenderer sprite;
	// Use this for initialization
	void Start () {
        Sort();
	}


    void FixedUpdate()
    {
        if (mode == Mode.Update)
        {
            Sort();
        }
    }

	private void Sort () {
        // The order is 12000 - z*80 - layer*900, truncated to int. For example, z=10 and layer=1
        // give 10300, so a higher z or layer draws further back.
        int sortingOrder = (int)(120 * 100 - transform.position.z * 80 - layer * 900);
        sprite.sortingOrder = sortingOrder;
    }

    public int Layer
    {
        get
        {
            return layer;
        }
        set
        {
            // Setting Layer does not sort again by itself.
            layer = value;
        }
    }
}
