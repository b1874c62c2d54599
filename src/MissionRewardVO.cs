/*
 * A ScriptableObject asset of MissionRewardData rows, each with a type, a RandomDrop reward list
 * and two int desc fields.
 */
using System;
using UnityEngine;


[System.Serializable]
public class MissionRewardVO : ScriptableObject
{
    public MissionRewardData[] missionReward;
}

[System.Serializable]
public class MissionRewardData
{
    public int id;
	public string txt;
	public int type;
	public RandomDrop[] reward;
	public int desc1;
	public int desc2;
}
