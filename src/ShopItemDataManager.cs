/*
 * Looks up shop entries in the table loaded from Data/ShopItemData. GetShopDatas returns the array
 * itself, not a copy. GetShopItemDatasByType copies matching entries into a new list in table
 * order, which is empty when nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 说明:道具数据
/// 创建日期: 2020年11月25日, 星期三
/// </summary>
public class ShopItemDataManager : DataManagerBase<ShopItemDataManager,ShopItemVO>  {    

	protected override  string AssetPath {get { return "Data/ShopItemData";} }
	
	public  ShopItemData[] GetShopDatas()
	{
		return data.shopItem;
	}

    public List<ShopItemData>GetShopItemDatasByType(int type)
    {
        List<ShopItemData> list = new List<ShopItemData>();
        for (int i = 0; i < data.shopItem.Length; i++)
        {
            if (data.shopItem[i].shopType == type)
            {
                list.Add(data.shopItem[i]);
            }
        }
        return list;
    }
}
