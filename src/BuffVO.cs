/*
 * A ScriptableObject asset storing the buff table as an array of BuffData rows; unlike most rows
 * here, name and desc are strings, and effectValue and speed are floats.
 */
using System;
using UnityEngine;


[System.Serializable]
public class BuffVO : ScriptableObject
{
    public BuffData[] buff;
}

[System.Serializable]
public class BuffData
{
    public int id;
	public string txt;
	public string name;
	public string desc;
	public int type;
	public int priority;
	public int target;
	public int icon;
	public int skillProbability;
	public float effectValue;
	public int time;
	public int cd;
	public float speed;
}
