/*
 * A ScriptableObject asset holding the exhibition table, one ExhibitionData row per entry. Each
 * row mixes int fields, RandomDrop arrays for compose and decorateNum, and float values for
 * offline revenue and reward icon placement.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ExhibitionVO : ScriptableObject
{
    public ExhibitionData[] exhibition;
}

[System.Serializable]
public class ExhibitionData
{
    public int id;
    public string txt;
    public int zhantaiType;
    public int name;
    public int unlockPrice;
    public int catchPrice;
    public int unlockCondition;
    public RandomDrop[] compose;
    public int icon;
    public int desc;
    public int stageId;
    public int stageMusic;
    public int yDeviation;
    public int tourists;
    /// <summary>
    /// Unlike the other prices, ticketPrice is an array whose length comes from the asset data, so
    /// readers must bounds-check their index.
    /// </summary>
    public int[] ticketPrice;
    public float offlineRevenue;
    public float offlineRevenue2;
    public int room;
    public RandomDrop[] decorateNum;
    public int charmValueMax;
    public int goldMax;
    public int checkMove;
    public int investmentFunds;
    public int rewardJinbi;
    public int rewardZuanshi;
    public int rewardZhuangshi;
    public int rewardIcon;
    public float rewardIconScale;
    public float rewardIconX;
    public float rewardIconY;
    public int fishMax;
    public int shouyiName;
    public int zhantaiName;
}
