/*
 * Queries stage rows from Data/StageData by id, by unlockMeilizhi, or by unlockCondition together
 * with stageType. The two list methods differ only in how they compare.
 * GetUnlockStageDatasByRoomId collects rows whose unlockMeilizhi lies in 0..roomId, while
 * GetStageDatasByRoomId collects only rows equal to roomId. Rows with a negative unlockMeilizhi
 * never match either method.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 说明:stage数据
/// 创建日期: 2021年04月15日, 星期四
/// </summary>
public class StageDataManager : DataManagerBase<StageDataManager,StageVO> {
	

	protected override  string AssetPath {get { return "Data/StageData";} }
	
	public  StageData[] GetAllStageDataDatas()
	{
        return data.stage;
	}

    public StageData GetStageData(int id)
    {
        for (int i = 0; i < data.stage.Length; i ++)
        {
            if (data.stage[i].id  == id)
            {
                return data.stage[i];
            }
        }
        Debug.LogError("data.stage数据为空，id：" + id);
        return null;
    }

    public List<StageData> GetUnlockStageDatasByRoomId(int roomId)
    {
        List<StageData> stageDatas = new List<StageData>();
        for (int i = 0; i < data.stage.Length; i ++)
        {
            // With roomId 2, rows with unlockMeilizhi 0, 1 or 2 are kept and a row with -1 is
            // skipped.
            if (data.stage[i].unlockMeilizhi <= roomId && data.stage[i].unlockMeilizhi >= 0)
            {
                stageDatas.Add(data.stage[i]);
            }
        }
        return stageDatas;
    }

    public List<StageData> GetStageDatasByRoomId(int roomId)
    {
        List<StageData> stageDatas = new List<StageData>();
        for (int i = 0; i < data.stage.Length; i++)
        {
            if (data.stage[i].unlockMeilizhi == roomId && data.stage[i].unlockMeilizhi >= 0)
            {
                stageDatas.Add(data.stage[i]);
            }
        }
        return stageDatas;
    }

    //通过地图 和 类型获取关卡
    public StageData GetStageData(int roomId, int stageType)
    {
        for (int i = 0; i < data.stage.Length; i++)
        {
            // This overload compares roomId against unlockCondition, not unlockMeilizhi as the
            // list methods do. The first matching row wins.
            if (data.stage[i].unlockCondition == roomId && data.stage[i].stageType == stageType)
            {
                return data.stage[i];
            }
        }
        Debug.LogError("data.stage数据为空，roomId：" + roomId + " stageType：" + stageType);
        return null;
    }




}
