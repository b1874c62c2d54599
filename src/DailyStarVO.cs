/*
 * A ScriptableObject asset of DailyStarData rows, each listing its rewards as a RandomDrop array
 * alongside type and adNum.
 */
using System;
using UnityEngine;


[System.Serializable]
public class DailyStarVO : ScriptableObject
{
    public DailyStarData[] dailyStar;
}

[System.Serializable]
public class DailyStarData
{
    public int id;
	public string txt;
	public int type;
	public RandomDrop[] reward;
	public int adNum;
}
