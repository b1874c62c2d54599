/*
 * A ScriptableObject asset holding the fish item table, one FishItemData row per fish. Each row is
 * a flat record: int fields for prices, the icon and model fields and flags, float fields for
 * speeds, revenues and display offsets, and two array fields, movingRange and turnRange.
 */
using System;
using UnityEngine;


[System.Serializable]
public class FishItemVO : ScriptableObject
{
    public FishItemData[] fishItem;
}

[System.Serializable]
public class FishItemData
{
    public int id;
	public string txt;
	public int name;
	public int desc;
	public int type;
	public int icon;
	public int model;
	/// <summary>
	/// Prices, revenues and display scales are stored as numbered sibling columns rather than
	/// arrays, so adding a tier means adding a field; existing assets read it as its default until
	/// the data is reimported.
	/// </summary>
	public int sellPrice;
	public int sellPrice2;
	public int sellPrice3;
	public int buyPrice;
	public int buyPrice2;
	public int size;
	public float defense;
	public int skillType;
	public float speedStage;
	public float speedGang;
	public int eaten;
	public int baitEffect;
	public int shockEffect;
	public int soundHit;
	public int soundDeath;
	public int refresh;
	public float scale;
	public float eatenDistance;
	public int uiModel;
	public float iconScale;
	public float iconX;
	public float iconY;
	public int swinmmType;
	/// <summary>
	/// movingRange (int) and turnRange (float) have no fixed length in code; their size comes from
	/// the asset.
	/// </summary>
	public int[] movingRange;
	public float[] turnRange;
	public float turnSpeed;
	public int charmValue;
	public float moneyRevenue;
	public float moneyRevenue2;
	public float moneyRevenue3;
	public int yupuShow;
	public int yupuScale;
	public float yupuX;
	public float yupuY;
	public int yupuDesc;
	public float yupuIconScale;
	public int yupuJinbi;
	public int yupuZuanshi;
	public int yupuYubi;
	public int yupuSort;
	public int yupuJiaobiao;
	public int questDesc;
	public int isGuanshangyu;
	public int fishNum;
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
}
