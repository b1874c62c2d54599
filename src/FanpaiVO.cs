/*
 * A ScriptableObject asset of FanpaiData rows, each pairing a type with an itemId.
 */
using System;
using UnityEngine;


[System.Serializable]
public class FanpaiVO : ScriptableObject
{
    public FanpaiData[] fanpai;
}

[System.Serializable]
public class FanpaiData
{
    public int id;
	public string txt;
	public int type;
	public int itemId;
}
