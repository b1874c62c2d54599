using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Room (scene) table.
/// </summary>
public class RoomDataManager : DataManagerBase<RoomDataManager, RoomVO>
{

    protected override string AssetPath { get { return "Data/RoomData"; } }

    public RoomData[] GetRoomDatas()
    {
        return data.room;
    }

    /// <summary>
    /// Linear scan by id; returns null without logging when absent (callers probe RoomID + 1).
    /// </summary>
    public RoomData GetRoomData(int id)
    {
        for (int i = 0; i < data.room.Length; i++)
        {
            if (data.room[i].id == id)
            {
                return data.room[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The room that is unlocked from roomId (its unlockRoom equals roomId); null when no room
    /// follows.
    /// </summary>
    public RoomData GetRoomDataByUnlockRoomId(int roomId)
    {
        for (int i = 0; i < data.room.Length; i++)
        {
            if (data.room[i].unlockRoom == roomId)
            {
                return data.room[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Id of the last room. Rooms are numbered 1, 2, ... without gaps (callers step by one), so
    /// the row of the front-door hall 1002, which is not a room, is not counted.
    /// </summary>
    public int GetLastSceneID()
    {
        int id = 0;
        while (GetRoomData(id + 1) != null)
        {
            id++;
        }
        return id;
    }

    /// <summary>
    /// Decoration game prices of a room for a decoration size 0, 1 or 2 (zhuangshiping_1, _2, _3):
    /// entry 0 is the entry fee, later entries the price to continue after each lost round.
    /// </summary>
    public List<RandomDrop> GetDecorateDrop(int roomId, int size)
    {
        List<RandomDrop> list = new List<RandomDrop>();
        RoomData room = GetRoomData(roomId);
        if (room == null)
        {
            Debug.LogError("room数据为空，id：" + roomId);
            return list;
        }
        RandomDrop[] drops = null;
        switch (size)
        {
            case 0:
                drops = room.zhuangshiping_1;
                break;
            case 1:
                drops = room.zhuangshiping_2;
                break;
            case 2:
                drops = room.zhuangshiping_3;
                break;
        }
        if (drops != null)
        {
            list.AddRange(drops);
        }
        return list;
    }
}
