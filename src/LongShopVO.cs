/*
 * A ScriptableObject asset of LongShopData rows, each pairing an itemId with RandomDrop sell
 * entries, a room, and int fields for model, juzhen, destructionMin and destructionMax,
 * fragmentMax and scale.
 */
using System;
using UnityEngine;


[System.Serializable]
public class LongShopVO : ScriptableObject
{
    public LongShopData[] longShop;
}

[System.Serializable]
public class LongShopData
{
    public int id;
	public string txt;
	public int type;
	public int itemId;
	public int whetherShow;
	public int sort;
	public RandomDrop[] sell;
	public int room;
	public int model;
	public int juzhen;
	public int destructionMin;
	public int destructionMax;
	public int fragmentMax;
	public int name;
	public int scaleX;
	public int scaleY;
}
