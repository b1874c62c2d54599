/*
 * A ScriptableObject asset holding an array of SignActivityData rows, each made of integer fields,
 * a txt string, and a fish list of RandomDrop pairs of an sn and a value.
 */
using UnityEngine;  
[System.Serializable]
public class SignActivityVO : ScriptableObject  
{  
    public SignActivityData[] signActivity;  
}  
[System.Serializable]
public class SignActivityData
{
    public int id;
    public string txt;
    public int signType;
    public int signSort;
    public int jinbi;
    public int zuanshi;
    public int zhuangshipin;
    public int icon;
    public int desc;
    public int yuer;
    public int yuwang;
    public int diandan;
    public RandomDrop[] fish;
    public int yubi;
    public int itemDesc;
}
