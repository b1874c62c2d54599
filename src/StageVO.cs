/*
 * A ScriptableObject asset holding an array of StageData rows, each made of integer fields, a txt
 * string, int arrays, and an unlockStage list of RandomDrop pairs.
 */
using UnityEngine;  
[System.Serializable]
public class StageVO : ScriptableObject  
{  
    public StageData[] stage;  
}  
[System.Serializable]
public class StageData
{
    public int id;
    public string txt;
    public int stageType;
    public int stageModel;
    public int sound;
    public int energyTimeExpenditure;
    public int[] waveNeedsEnergy;
    public int unlockCondition;
    public int room;
    public RandomDrop[] unlockStage;
    public int unlockMeilizhi;
    public int goldConsume;
    public int zhuanpanJiage;
    public int difficulty;
    public int[] skillDesc;
}
