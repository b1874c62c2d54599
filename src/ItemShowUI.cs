/*
 * Fills one reward row from a Protobuf RoleAsset: the category picks the currency helpers for
 * gold, or item or fish data whose icon id is resolved through model data to a Resources path. The
 * label is the name followed by "x" and the quantity, so quantity 3 ends in "x3". The icon is
 * optional while nameText is required, and any other category leaves the row unchanged apart from
 * GroupId.
 */
using CatchFish;
using UnityEngine;
using UnityEngine.UI;

public class ItemShowUI : MonoBehaviour
{
    [SerializeField]
    private Image icon;
    [SerializeField]
    private Text nameText;

    public int GroupId { get; set; }

    public void InitData(int groupId, Protobuf.RoleAsset asset)
    {
        GroupId = groupId;

        Debug.Log("#####  "+ groupId+"    "+ asset.Sn);
        if (asset.Category == (int)MoneyType.GOLD)
        {
            if (icon)
            {
                icon.sprite = Utility.GetCurrencyIcon(asset.Sn);
            }
            nameText.text = Utility.GetCurrencyName(asset.Sn) + "x" + asset.Quantity;
        }
        else if (asset.Category == (int)ItemType.ITEM)
        {
            ItemData data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(asset.Sn);
            if (icon)
            {
                icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);
            }
            nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name) + "x" + asset.Quantity;
        }
        else if (asset.Category == (int)ItemType.FISH)
        {
            Debug.LogError(asset.Sn);
            FishItemData fishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(asset.Sn);
            if (icon)
            {
                icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishItemData.icon).model);
            }
            nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishItemData.name) + "x" + asset.Quantity;
        }
    }
}
