/*
 * A ScriptableObject asset holding the activity table as a serialized array of ActivityData rows,
 * each keyed by id.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ActivityVO : ScriptableObject
{
    public ActivityData[] activity;
}

[System.Serializable]
public class ActivityData
{
    public int id;
	public string txt;
	public int activityType;
	public int name;
	public int desc;
	public int playNum;
	public int sort;
	public int whetherShow;
}
