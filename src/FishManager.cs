/*
 * Keeps a counter for each item id and adds it to sprite sorting orders, so items that share an id
 * draw in distinct orders.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class FishManager : SingleTonBase<FishManager>
{
    private Dictionary<int, int> fishLayers = new Dictionary<int, int>();

    public Dictionary<int, int> FishLayers
    {
        get
        {
            return fishLayers;
        }

        set
        {
            fishLayers = value;
        }
    }

    #region 控制鱼的层级
    /// <summary>
    /// The first call for an id stores and returns 0. Later calls return 1, 2 and so on, and after
    /// 999 the counter wraps back to 0.
    /// </summary>
    public static int GetFishLayers(int id)
    {
        int num = 0;
        var fishLayers = SingleTonBase<FishManager>.Instance.FishLayers;
        if (fishLayers.ContainsKey(id))
        {
            num = fishLayers[id] + 1;
            num = num > 999 ? 0 : num;
            fishLayers[id] = num;
        }
        else
        {
            fishLayers.Add(id, 0);
        }
        return num;
    }
    #endregion
}
