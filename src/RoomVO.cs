/*
 * A ScriptableObject asset whose only content is an array of RoomData rows. Each row is a flat
 * serializable record of scalar ints and floats, int arrays, and several RandomDrop lists that
 * pair an sn with a value. Unity stores all of it in the asset, and the rows carry no behavior.
 */
using UnityEngine;  
[System.Serializable]
public class RoomVO : ScriptableObject  
{  
    public RoomData[] room;  
}  

[System.Serializable]
public class RoomData
{
    public int id;
    public string txt;
    public int name;
    public int unlockPrice;
    public int unlockCondition;
    public float cameraMin;
    public float cameraMax;
    public int backmusic;
    public float roleScale;
    public int[] tourists;
    public int[] exhibition;
    public float placeL_X;
    public float placeL_Y;
    public float placeR_X;
    public float placeR_Y;
    public int roomModel;
    public int unlockTips;
    public int unlockRoom;
    public int unlockDesc;
    public int rewardFish;
    public int rewardZhuangshi;
    public int[] rewardDesc;
    public int shop_Desc;
    public int unlockRoomDesc;
    public int unlockRoom1;
    public int tipsName;
    public int tipsDesc;
    public int tipsIcon;
    public int tuhao;
    public int wanghong;
    public int unlockNo;
    public int name2;
    public int moneyCan1Max;
    public int moneyCan2Max;
    public int moneyCanMaxTime;
    /// <summary>
    /// Each element is a RandomDrop, an sn paired with a value.
    /// </summary>
    public RandomDrop[] dailyMissionAward;
    public int goldConsume;
    public int busCd;
    public RandomDrop[] zhuangshiping_1;
    public RandomDrop[] zhuangshiping_2;
    public RandomDrop[] zhuangshiping_3;
    public int unlockFIshesNum;
    public int unlockOrnamentsNum;
    public int unlockDinosaursNum;
}
