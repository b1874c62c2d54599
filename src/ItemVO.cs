/*
 * A ScriptableObject asset of ItemData rows. Each row carries ids and prices as ints, three sets
 * of icon transforms (icon, showIcon, placeIcon) and four scale groups (Item, Place, Shop,
 * Shopout) as x, y and scale floats, the same scale columns FishItemData uses.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ItemVO : ScriptableObject
{
    public ItemData[] item;
}

[System.Serializable]
public class ItemData
{
    public int id;
	public string txt;
	public int groupId;
	public int itemType;
	public int name;
	public int desc;
	public int buyPrice;
	public int buyPrice2;
	public int model;
	public int icon;
	public float iconScale;
	public float iconX;
	public float iconY;
	public float showIconScale;
	public float showIconX;
	public float showIconY;
	public float placeIconScale;
	public float placeIconX;
	public float placeIconY;
	public int whetherShow;
	public int charmValue;
	/// <summary>
	/// moneyRevenue comes in three numbered float columns, matching FishItemData.
	/// </summary>
	public float moneyRevenue;
	public float moneyRevenue2;
	public float moneyRevenue3;
	public int zhuangshiNum;
	public int cardBottom;
	public float scaleItem;
	public float scaleItemx;
	public float scaleItemy;
	public float scalePlace;
	public float scalePlacex;
	public float scalePlacey;
	public float scaleShop;
	public float scaleShopx;
	public float scaleShopy;
	public float scaleShopout;
	public float scaleShopoutx;
	public float scaleShopouty;
	public int goldConsume;
}
