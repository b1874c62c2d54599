/*
 * A ScriptableObject asset of PowerData rows, each with a type and lv plus energy, upgradeCosts,
 * upLvNeedMoney2, unlockRoom and unlockRoomDesc.
 */
using System;
using UnityEngine;


[System.Serializable]
public class PowerVO : ScriptableObject
{
    public PowerData[] power;
}

[System.Serializable]
public class PowerData
{
    public int id;
	public string txt;
	public int type;
	public int lv;
	public int name;
	public int desc;
	public int icon;
	public int energy;
	public int upgradeCosts;
	public int upLvNeedMoney2;
	public int unlockRoom;
	public int unlockRoomDesc;
}
