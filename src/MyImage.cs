/*
 * A UI Image that accepts a raycast hit only where its PolygonCollider2D overlaps the given point.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyImage : Image
{
    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        PolygonCollider2D pc = GetComponent<PolygonCollider2D>();
        return pc.OverlapPoint(screenPoint);
    }
}
