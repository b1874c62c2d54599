using UnityEngine;
/// <summary>
/// Exhibition drop table.
/// </summary>
public class DropDataManager : DataManagerBase<DropDataManager, DropVO>
{

    protected override string AssetPath { get { return "Data/DropData"; } }

    /// <summary>
    /// Drop row of an exhibition for a progress percentage: among the rows of exhibitionId, the
    /// one with the highest progress not above the given progress. Logs and returns null when the
    /// exhibition has no such row.
    /// </summary>
    public DropData GetDropData(int exhibitionId, int progress)
    {
        DropData dropData = null;
        for (int i = 0; i < data.drop.Length; i++)
        {
            if (data.drop[i].exhibitionId == exhibitionId && data.drop[i].progress <= progress)
            {
                if (dropData == null || data.drop[i].progress > dropData.progress)
                {
                    dropData = data.drop[i];
                }
            }
        }
        if (dropData == null)
        {
            Debug.LogError("drop数据为空，exhibitionId：" + exhibitionId + " progress：" + progress);
        }
        return dropData;
    }
}
