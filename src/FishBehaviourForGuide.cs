/*
 * Guide variant of a fish. On Move it heads to a fixed point and spawns an arrow prefab under the
 * HUD, and catching it destroys the arrow. DestroySelf and Unload both swap this component for a
 * plain FishBase with the same HUD and emoji grid, clear the guide flag, remove all fish, unpause
 * the guide, and then immediately destroy this component.
 */
using CatchFish;
using UnityEngine;

public class FishBehaviourForGuide : FishBase
{
	private GameObject pref;

	private GameObject arrowGo;

	protected override void Awake()
	{
		base.Awake();
		pref = Utility.LoadFromResource<GameObject>("Catch_Fish/FishPref/FishGuide");
	}

	protected override void Move()
	{
		MoveTo(new Vector3(-2f, -3f, 0f), MoveEnd);
		arrowGo = Object.Instantiate(pref, TransHud);
		arrowGo.SetActive(value: true);
	}

	private void MoveEnd()
	{
	}

	public override void MoveTo()
	{
	}

	public override void FishCatched(WeaponType type = WeaponType.WeaponBase)
	{
		base.FishCatched(type);
		Object.Destroy(arrowGo);
	}

	public override void DestroySelf()
	{
		base.DestroySelf();
		// The replacement FishBase is added before DestroyImmediate so the GameObject still has a
		// fish component once this one is gone.
		base.gameObject.AddComponent<FishBase>().SetHudAndEmojiGrid(transHud, transEmoji);
		isGuideFish = false;
		CatchFishScenesController.Instance.FishManager.ReMoveAllFish();
		CatchFishScenesController.Instance.GuidePause = false;
		Object.DestroyImmediate(this);
	}

	public void Unload()
	{
		Clear();
		base.gameObject.AddComponent<FishBase>().SetHudAndEmojiGrid(transHud, transEmoji);
		isGuideFish = false;
		CatchFishScenesController.Instance.FishManager.ReMoveAllFish();
		CatchFishScenesController.Instance.GuidePause = false;
		Object.Destroy(arrowGo);
		// Unlike DestroySelf, this path calls Clear and MoveEndOnFinalPos instead of
		// base.DestroySelf, and removes the arrow itself.
		MoveEndOnFinalPos();
		Object.DestroyImmediate(this);
	}

	public override void RemoveAllOtherTargetFishHud()
	{
		// Other target HUDs for the group are removed only for fishType 3 fish that the current
		// compose no longer needs.
		if (_fishGroup.fishType == 3 && !CatchFishScenesController.Instance.IsComposeNeedFish(FishItemData.id))
		{
			fishManager.DestroyAllTargetFishHud(_fishGroup.id);
		}
	}
}
