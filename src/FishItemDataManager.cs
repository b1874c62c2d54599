using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Fish table.
/// </summary>
public class FishItemDataManager : DataManagerBase<FishItemDataManager, FishItemVO>
{

    protected override string AssetPath { get { return "Data/FishItemData"; } }

    /// <summary>
    /// Linear scan by id; logs and returns null when absent.
    /// </summary>
    public FishItemData GetFishByID(int id)
    {
        for (int i = 0; i < data.fishItem.Length; i++)
        {
            if (data.fishItem[i].id == id)
            {
                return data.fishItem[i];
            }
        }
        Debug.LogError("fishItem数据为空，id：" + id);
        return null;
    }

    /// <summary>
    /// Fish shown in the fish book (yupuShow not 0), in table order; a new list on each call.
    /// </summary>
    public List<FishItemData> GetFishBookItemDatas()
    {
        List<FishItemData> list = new List<FishItemData>();
        for (int i = 0; i < data.fishItem.Length; i++)
        {
            if (data.fishItem[i].yupuShow != 0)
            {
                list.Add(data.fishItem[i]);
            }
        }
        return list;
    }
}
