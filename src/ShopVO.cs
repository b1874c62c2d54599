/*
 * A ScriptableObject asset holding an array of ShopData rows, each an id, a txt string and integer
 * fields.
 */
using UnityEngine;  
[System.Serializable]
public class ShopVO : ScriptableObject  
{  
    public ShopData[] shop;  
}  
[System.Serializable]
public class ShopData
{
    public int id;
    public string txt;
    public int shopType;
    public int name;
    public int icon;
    public int desc;
    public int lv;
    public int unlockLv;
    public int upGradePrice;
}
