/*
 * Holds the inspector settings of one spawn area: allowed fish ids, swim radius, speed, the
 * hook-approach value and radius, and vertical bob size. FishTID starts at -1 until it is set or
 * picked. GetRandomFishTID draws a uniform index from 0 to Length - 1, stores that id in FishTID
 * and returns it; SeaThing.Init reads FishTID to load item data.
 */
using UnityEngine;

public class FishHome : ObjectBase 
{
    [Header("在这出现的鱼ID")]
    [SerializeField] private int[] fishID;

    [Header("活动半径")]
    [SerializeField] private float distance;

    [Header("鱼的速度")]
    [SerializeField] private float speed;

    [Header("找勾的几率 1百分百")]
    [SerializeField] private float suicide;

    [Header("自杀半径")]
    [SerializeField] private float sdistance;

    [Header("Y 移动")]
    [SerializeField] private float distance_y = 0;

    public int[] FishIDs
    {
        get
        {
            return fishID;
        }
    }



    private int fishtid = -1;
    public int FishTID
    {
        get
        {
            return fishtid;
        }
        set
        {
            fishtid = value;
        }
    }

    public float Distance
    {
        get
        {
            return distance;
        }
    }

    public float Speed
    {
        get
        {
            return speed;
        }
    }

    public float Suicide
    {
        get
        {
            return suicide;
        }
    }

    public float SDistance
    {
        get
        {
            return sdistance;
        }
    }

    public float Distance_y
    {
        get
        {
            return distance_y;
        }
    }

    /// <summary>
    /// 从fishID随机出一个数值
    /// </summary>
    /// <returns></returns>
    public int GetRandomFishTID()
    {
        int length = fishID.Length;
        // An empty fishID makes Range(0, 0) return 0, and the index then throws.
        int r = UnityEngine.Random.Range(0, length);

        fishtid = fishID[r];

        return fishtid;
    }
}
