/*
 * Looks up mission reward rows by id; the table loads once, the first time Instance is read.
 */
using UnityEngine;
/// <summary>
/// Mission reward table.
/// </summary>
public class MissionRewardDataManager : DataManagerBase<MissionRewardDataManager, MissionRewardVO>
{

    protected override string AssetPath { get { return "Data/MissionRewardData"; } }

    public MissionRewardData GetMissionData(int id)
    {
        for (int i = 0; i < data.missionReward.Length; i++)
        {
            if (data.missionReward[i].id == id)
            {
                return data.missionReward[i];
            }
        }
        // An absent id logs an error and returns null, which callers must handle.
        Debug.LogError("missionReward数据为空，id：" + id);
        return null;
    }
}
