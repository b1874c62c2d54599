using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Fish group table of the catch-fish stages.
/// </summary>
public class FishGroupDataManager : DataManagerBase<FishGroupDataManager, FishGroupVO>
{

    protected override string AssetPath { get { return "Data/FishGroupData"; } }

    /// <summary>
    /// Linear scan by id; logs and returns null when absent.
    /// </summary>
    public FishGroupData GetFishGroupData(int id)
    {
        for (int i = 0; i < data.fishGroup.Length; i++)
        {
            if (data.fishGroup[i].id == id)
            {
                return data.fishGroup[i];
            }
        }
        Debug.LogError("fishGroup数据为空，id：" + id);
        return null;
    }

    /// <summary>
    /// Groups of a stage: rows of that stage plus its electric (dianmu) rows, which carry
    /// stage + 100. A new list on each call.
    /// </summary>
    public List<FishGroupData> GetFishGroupDatas(int stageId)
    {
        List<FishGroupData> list = new List<FishGroupData>();
        for (int i = 0; i < data.fishGroup.Length; i++)
        {
            if (data.fishGroup[i].stage == stageId || data.fishGroup[i].stage == stageId + 100)
            {
                list.Add(data.fishGroup[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Groups of a stage that appear in this wave (rows with that stage and wave); a new list on
    /// each call.
    /// </summary>
    public List<FishGroupData> GetWaveTargetFish(int stageId, int wave)
    {
        List<FishGroupData> list = new List<FishGroupData>();
        for (int i = 0; i < data.fishGroup.Length; i++)
        {
            if (data.fishGroup[i].stage == stageId && data.fishGroup[i].wave == wave)
            {
                list.Add(data.fishGroup[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// Highest wave among the rows of a stage; waves count from 0, so a stage without rows gives 0.
    /// </summary>
    public int GetMaxWave(int stageId)
    {
        int maxWave = 0;
        for (int i = 0; i < data.fishGroup.Length; i++)
        {
            if (data.fishGroup[i].stage == stageId && data.fishGroup[i].wave > maxWave)
            {
                maxWave = data.fishGroup[i].wave;
            }
        }
        return maxWave;
    }
}
