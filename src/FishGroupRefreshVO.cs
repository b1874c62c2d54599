/*
 * A ScriptableObject asset of FishGroupRefreshData rows, each carrying born and destruction int
 * arrays whose lengths come from the asset.
 */
using System;
using UnityEngine;


[System.Serializable]
public class FishGroupRefreshVO : ScriptableObject
{
    public FishGroupRefreshData[] fishGroupRefresh;
}

[System.Serializable]
public class FishGroupRefreshData
{
    public int id;
	public string txt;
	public int[] born;
	public int[] destruction;
}
