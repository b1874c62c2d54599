/*
 * A ScriptableObject asset holding an array of recharge rows. Each RechargeData row carries ids,
 * display strings and ints, with its cost and drop list held as Money values.
 */
using UnityEngine;  
[System.Serializable]
public class RechargeVO : ScriptableObject  
{  
    public RechargeData[] recharge;  
}  
[System.Serializable]
public class RechargeData
{
    public int id;
    public string txt;
    public int productCategories;
    public int whetherShow;
    public int sort;
    public string name;
    public int icon;
    public Money[] drop;
    public int showIconBg;
    public string showDesc;
    public string costShow;
    public Money cost;
    public string itemDesc;
    public int isApplesell;
    public int showButton;
    public int isAndroid;
}
