using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Fish and decoration shop table.
/// </summary>
public class FishShopDataManager : DataManagerBase<FishShopDataManager, FishShopVO>
{

    protected override string AssetPath { get { return "Data/FishShopData"; } }

    /// <summary>
    /// Linear scan by id; logs and returns null when absent.
    /// </summary>
    public FishShopData GetFishShopData(int id)
    {
        for (int i = 0; i < data.fishShop.Length; i++)
        {
            if (data.fishShop[i].id == id)
            {
                return data.fishShop[i];
            }
        }
        Debug.LogError("fishShop数据为空，id：" + id);
        return null;
    }

    /// <summary>
    /// Rows of this shop type (1 fish, 2 decorations) in table order; a new list on each call.
    /// </summary>
    public List<FishShopData> GetFishShopDatasByType(int type)
    {
        List<FishShopData> list = new List<FishShopData>();
        for (int i = 0; i < data.fishShop.Length; i++)
        {
            if (data.fishShop[i].type == type)
            {
                list.Add(data.fishShop[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Rows of this shop type on one shop page; a new list on each call.
    /// </summary>
    public List<FishShopData> GetFishShopDatasByType(int type, int page)
    {
        List<FishShopData> list = new List<FishShopData>();
        for (int i = 0; i < data.fishShop.Length; i++)
        {
            if (data.fishShop[i].type == type && data.fishShop[i].page == page)
            {
                list.Add(data.fishShop[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Decorations of a room with a size 0, 1 or 2 (zhuangshiType 1, 2, 3); a new list on each
    /// call, empty when none matches.
    /// </summary>
    public List<FishShopData> GetFishShopDecorateDatas(int roomId, int size)
    {
        List<FishShopData> list = new List<FishShopData>();
        for (int i = 0; i < data.fishShop.Length; i++)
        {
            if (data.fishShop[i].room == roomId && data.fishShop[i].zhuangshiType == size + 1)
            {
                list.Add(data.fishShop[i]);
            }
        }
        return list;
    }
}
