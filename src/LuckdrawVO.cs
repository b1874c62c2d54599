/*
 * A ScriptableObject asset of LuckdrawData rows grouped by type, group and stage; each row carries
 * a separate int reward column per reward kind rather than a RandomDrop list.
 */
using System;
using UnityEngine;


[System.Serializable]
public class LuckdrawVO : ScriptableObject
{
    public LuckdrawData[] luckdraw;
}

[System.Serializable]
public class LuckdrawData
{
    public int id;
	public string txt;
	public int type;
	public int group;
	public int fishRandomDrop;
	public int fishReward;
	public int zhuangshiReward;
	public int zuanshiReward;
	public int jinbiReward;
	public int yubiReward;
	public int yuerReward;
	public int yuwangReward;
	public int diandanReward;
	public int stage;
	public int duihuanjuanReward;
}
