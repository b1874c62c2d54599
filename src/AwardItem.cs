using Protobuf;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One prize slot of the capsule machine: shows the prize icon and amount, and lights its frame
/// while the roulette passes over it. sn and num are the prize's id and amount, which the machine
/// matches against the drawn MoneyShow.
/// </summary>
public class AwardItem : MonoBehaviour
{
    [SerializeField] Image icon;
    [SerializeField] Text numText;
    [SerializeField] GameObject hightLight;

    public int sn;
    public int num;

    /// <summary>
    /// Category 2 is a decoration and 3 a fish; any other category is a currency.
    /// </summary>
    public void Init(RoleAsset asset)
    {
        sn = asset.Sn;
        num = (int)asset.Quantity;
        if (asset.Category == 2)
        {
            ItemData data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(sn);
            icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);
        }
        else if (asset.Category == 3)
        {
            FishItemData data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(sn);
            icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);
        }
        else
        {
            icon.sprite = Utility.GetCurrencyIcon(sn);
        }
        numText.text = "x" + num;
    }

    public void ShowHightLight()
    {
        hightLight.SetActive(true);
    }

    public void ShowNormal()
    {
        hightLight.SetActive(false);
    }
}
