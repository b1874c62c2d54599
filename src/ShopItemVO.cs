/*
 * A ScriptableObject asset holding an array of ShopItemData rows, each a flat record of an id, a
 * txt string and integer fields.
 */
using UnityEngine;  
[System.Serializable]
public class ShopItemVO : ScriptableObject  
{  
    public ShopItemData[] shopItem;  
}  
[System.Serializable]
public class ShopItemData
{
    public int id;
    public string txt;
    public int shopType;
    public int name;
    public int icon;
    public int desc;
    public int lv;
    public int itemPrice;
    public int stockMax;
    public int purchasePrice;
    public int otherInfo;
}
