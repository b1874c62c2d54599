/*
 * Shows a fish group's icon by loading the fish's icon path, found through the group's fishId, as
 * a sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetFishIconItem : MonoBehaviour
{
    [SerializeField] Image imgIcon;

    public void Init(FishGroupData fishGroupData)
    {
        FishItemData fishData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(fishGroupData.fishId);
        imgIcon.sprite = Utility.LoadFromResource<Sprite>(fishData.icon);
    }
}
