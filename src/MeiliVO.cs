/*
 * A ScriptableObject asset of MeiliData rows, each pairing a meilizhi value with a RandomDrop
 * reward list, a color, and size and offset floats for two icons.
 */
using System;
using UnityEngine;


[System.Serializable]
public class MeiliVO : ScriptableObject
{
    public MeiliData[] meili;
}

[System.Serializable]
public class MeiliData
{
    public int id;
	public string txt;
	public int meilizhi;
	public int type;
	public RandomDrop[] reward;
	public int color;
	public int sizeW;
	public int sizeH;
	public float sizeY;
	public float iconSize;
	public float iconSizeX;
	public float iconSizeY;
	public float icon2Size;
	public float icon2SizeX;
	public float icon2SizeY;
}
