/*
 * A ScriptableObject asset of ModelData rows mapping each id to model, bundleName and resName
 * strings.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ModelVO : ScriptableObject
{
    public ModelData[] model;
}

[System.Serializable]
public class ModelData
{
    public int id;
	public string txt;
	public string model;
    public string bundleName;
    public string resName;
}
