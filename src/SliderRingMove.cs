/*
 * Copies a given transform's world position each frame after SetParent; until then it does
 * nothing.
 */
using UnityEngine;

public class SliderRingMove : MonoBehaviour
{
    Transform parent;
    public void SetParent(Transform parent)
    {
        this.parent = parent;
    }

    private void Update()
    {
        if (parent != null)
        {
            transform.position = parent.position;
        }
    }
}
