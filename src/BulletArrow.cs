/*
 * Stretches an arrow's box collider from the object's origin out to the fish layer's maximum
 * distance, then lets callers switch it on or off and widen its cross-section.
 */
using UnityEngine;

public class BulletArrow : BulletArrowColliderBase
{
    private BoxCollider arrowCollider;

    protected override void Awake()
    {
        this.arrowCollider = this.GetComponent<BoxCollider>();
        float dis = CatchFish.CatchFishScenesController.Instance.FishManager.LayerMaxDistance;
        // Centering at half the length makes the box span z 0 to dis; with dis 20 the center is 10
        // and the size is 20.
        this.arrowCollider.center = new Vector3(0, 0, dis * 0.5f);
        this.arrowCollider.size = new Vector3(this.arrowCollider.size.x, this.arrowCollider.size.y, dis);

    }

    public BoxCollider BoxCollider { get { return this.arrowCollider; } }

    public override void EnableCollider(bool enabled = false)
    {
        this.arrowCollider.enabled = enabled;
    }

    public override void SetRange(float range)
    {
        arrowCollider.size = new Vector3(range, range, arrowCollider.size.z);
    }
}
