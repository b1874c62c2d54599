/*
 * A ScriptableObject asset of DropData rows, each holding two groups: a RandomNum plus RandomDrop
 * array for fish, and another pair for other drops.
 */
using System;
using UnityEngine;


[System.Serializable]
public class DropVO : ScriptableObject
{
    public DropData[] drop;
}

[System.Serializable]
public class DropData
{
    public int id;
	public string txt;
	public int exhibitionId;
	public int progress;
	public RandomNum fishRandomNum;
	public RandomDrop[] fishRandomDrop;
	public RandomNum otherRandomNum;
	public RandomDrop[] otherRandomDrop;
}
