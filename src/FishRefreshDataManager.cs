/*
 * Serves the fish group refresh rows, loaded once through Instance, either as the whole array or
 * as one row by id.
 */
using UnityEngine;
/// <summary>
/// Fish born and destruction point table.
/// </summary>
public class FishRefreshDataManager : DataManagerBase<FishRefreshDataManager, FishGroupRefreshVO>
{

    protected override string AssetPath { get { return "Data/FishGroupRefreshData"; } }

    public FishGroupRefreshData[] GetAllFishRefreshDatas()
    {
        return data.fishGroupRefresh;
    }

    public FishGroupRefreshData GetFishRefreshData(int id)
    {
        // The scan stops at the first row with the id, so a later row with the same id is never
        // returned.
        for (int i = 0; i < data.fishGroupRefresh.Length; i++)
        {
            if (data.fishGroupRefresh[i].id == id)
            {
                return data.fishGroupRefresh[i];
            }
        }
        // An absent id is logged and gives null.
        Debug.LogError("fishGroupRefresh数据为空，id：" + id);
        return null;
    }
}
