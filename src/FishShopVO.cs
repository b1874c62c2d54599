/*
 * A ScriptableObject asset of FishShopData rows: each lists an itemId, a sell price list as
 * RandomDrop entries, room and page placement, and float offsets for the shown icon.
 */
using System;
using UnityEngine;


[System.Serializable]
public class FishShopVO : ScriptableObject
{
    public FishShopData[] fishShop;
}

[System.Serializable]
public class FishShopData
{
    public int id;
	public string txt;
	public int type;
	public int itemId;
	public int whetherShow;
	public int sort;
	public RandomDrop[] sell;
	public int room;
	public int page;
    public int zhuangshiType;//装饰品的类型;
    public float showIconScale;
    public float showIconX;
    public float showIconY;
}
