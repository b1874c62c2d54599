using UnityEngine;
/// <summary>
/// Long shop table.
/// </summary>
public class LongShopDataManager : DataManagerBase<LongShopDataManager, LongShopVO>
{

    protected override string AssetPath { get { return "Data/LongShopData"; } }

    /// <summary>
    /// First row selling this item; logs and returns null when absent.
    /// </summary>
    public LongShopData GetLongShopDataByItemId(int itemId)
    {
        for (int i = 0; i < data.longShop.Length; i++)
        {
            if (data.longShop[i].itemId == itemId)
            {
                return data.longShop[i];
            }
        }
        Debug.LogError("longShop数据为空，itemId：" + itemId);
        return null;
    }
}
