/*
 * A ScriptableObject asset of MissionData rows; each mission has a group and sort order and holds
 * missionFunction, functionVariable and functionNum, the same trio PhotographData uses.
 */
using System;
using UnityEngine;


[System.Serializable]
public class MissionVO : ScriptableObject
{
    public MissionData[] mission;
}

[System.Serializable]
public class MissionData
{
    public int id;
	public string txt;
	public int group;
	public int sort;
	public int missionType;
	public int whetherShow;
	public int name;
	public int missionText;
	public int missionFunction;
	public int functionVariable;
	public int functionNum;
	public int active;
	public int icon;
	public float iconScale;
}
