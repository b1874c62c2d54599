/*
 * A ScriptableObject asset of PhotographData rows with name, desc and icon ints and the
 * missionFunction, functionVariable, functionNum trio also found in MissionData.
 */
using System;
using UnityEngine;


[System.Serializable]
public class PhotographVO : ScriptableObject
{
    public PhotographData[] photograph;
}

[System.Serializable]
public class PhotographData
{
    public int id;
	public string txt;
	public int name;
	public int desc;
	public int icon;
	public int missionFunction;
	public int functionVariable;
	public int functionNum;
}
