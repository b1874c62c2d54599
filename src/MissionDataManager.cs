using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Mission table.
/// </summary>
public class MissionDataManager : DataManagerBase<MissionDataManager, MissionVO>
{

    protected override string AssetPath { get { return "Data/MissionData"; } }

    /// <summary>
    /// All missions in table order; a new list on each call.
    /// </summary>
    public List<MissionData> GetMissionDatas()
    {
        return new List<MissionData>(data.mission);
    }

    /// <summary>
    /// Linear scan by id; logs and returns null when absent.
    /// </summary>
    public MissionData GetMissionData(int id)
    {
        for (int i = 0; i < data.mission.Length; i++)
        {
            if (data.mission[i].id == id)
            {
                return data.mission[i];
            }
        }
        Debug.LogError("mission数据为空，id：" + id);
        return null;
    }
}
