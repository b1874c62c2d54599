/*
 * Fits its capsule collider to the fish manager's layer depth in Awake, then lets callers toggle
 * it and set its radius.
 */
using UnityEngine;

public class BulletArrowCircle : BulletArrowColliderBase
{
	private CapsuleCollider bulletCollider;

	protected override void Awake()
	{
		bulletCollider = GetComponent<CapsuleCollider>();
		float layerMaxDistance = CatchFish.CatchFishScenesController.Instance.FishManager.LayerMaxDistance;
		// The center is half the layer depth truncated to an int, while the height keeps the full
		// depth. For example, depth 7 gives center z 3 and height 7.
		bulletCollider.center = new Vector3(0f, 0f, (int)(layerMaxDistance * 0.5f));
		bulletCollider.height = layerMaxDistance;
	}

	public override void EnableCollider(bool enabled = false)
	{
		bulletCollider.enabled = enabled;
	}

	public override void SetRange(float range)
	{
		bulletCollider.radius = range;
	}
}
