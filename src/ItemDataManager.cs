using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Item table (decorations and other items).
/// </summary>
public class ItemDataManager : DataManagerBase<ItemDataManager, ItemVO>
{

    protected override string AssetPath { get { return "Data/ItemData"; } }

    public ItemData[] GetAllItemDatas()
    {
        return data.item;
    }

    /// <summary>
    /// Linear scan by id; logs and returns null when absent.
    /// </summary>
    public ItemData GetItemData(int id)
    {
        for (int i = 0; i < data.item.Length; i++)
        {
            if (data.item[i].id == id)
            {
                return data.item[i];
            }
        }
        Debug.LogError("item数据为空，id：" + id);
        return null;
    }

    /// <summary>
    /// Items whose itemType (the number of cells a decoration takes) equals type; a new list on
    /// each call.
    /// </summary>
    public List<ItemData> GetItemAllDataByType(int type)
    {
        List<ItemData> list = new List<ItemData>();
        for (int i = 0; i < data.item.Length; i++)
        {
            if (data.item[i].itemType == type)
            {
                list.Add(data.item[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Items of this groupId; a new list on each call, empty when none matches.
    /// </summary>
    public List<ItemData> GetItemDatasByGroupID(int groupId)
    {
        List<ItemData> list = new List<ItemData>();
        for (int i = 0; i < data.item.Length; i++)
        {
            if (data.item[i].groupId == groupId)
            {
                list.Add(data.item[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// First item of this groupId; null without logging when none matches.
    /// </summary>
    public ItemData GetItemDataByGroupID(int groupId)
    {
        for (int i = 0; i < data.item.Length; i++)
        {
            if (data.item[i].groupId == groupId)
            {
                return data.item[i];
            }
        }
        return null;
    }
}
