/*
 * A ScriptableObject asset of LaboratoryData rows, each giving a fishId with integer temperature,
 * ray and waterQuality values.
 */
using System;
using UnityEngine;


[System.Serializable]
public class LaboratoryVO : ScriptableObject
{
    public LaboratoryData[] laboratory;
}

[System.Serializable]
public class LaboratoryData
{
    public int id;
	public string txt;
	public int fishId;
	public int temperature;
	public int ray;
	public int waterQuality;
}
