/*
 * A ScriptableObject asset of ConfigureData rows, each pairing an id with a raw configure string
 * that readers parse themselves.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ConfigureVO : ScriptableObject
{
    public ConfigureData[] configure;
}

[System.Serializable]
public class ConfigureData
{
    public int id;
	public string txt;
	public string configure;
}
