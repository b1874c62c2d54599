/*
 * A ScriptableObject asset of FishGroupData rows; each row ties a fishId and fishType to a stage
 * and wave, with bornMax, onSceneMax and lifeCycle values.
 */
using System;
using UnityEngine;


[System.Serializable]
public class FishGroupVO : ScriptableObject
{
    public FishGroupData[] fishGroup;
}

[System.Serializable]
public class FishGroupData
{
    public int id;
	public string txt;
	public int stage;
	public int fishId;
	public int fishType;
	public int wave;
	public int fishRandomDrop;
	public int fishGroup;
	public int bornMax;
	public int onSceneMax;
	public int lifeCycle;
	public int sort;
	public int icon;
}
