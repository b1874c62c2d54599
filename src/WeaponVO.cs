/*
 * A ScriptableObject asset holding an array of WeaponData rows. Each row is a flat record of
 * integer and float fields, a txt string and a float array fishnetRange, stored by Unity with the
 * asset and carrying no behavior.
 */
using UnityEngine;  
[System.Serializable]
public class WeaponVO : ScriptableObject  
{  
    public WeaponData[] weapon;  
}  
[System.Serializable]
public class WeaponData
{
    public int id;
    public string txt;
    public int name;
    public int desc;
    public int type;
    public int icon;
    public int shipModel;
    public int model;
    public int bullet;
    public int level;
    public int upLvNeedMoney;
    public int upLvNeedMoney2;
    public float initAttack;
    public float initArmorBreak;
    public float initAtkSpeed;
    public float initSpeed;
    public float initRange;
    public int acceleration;
    public float attackAttenuation;
    public int energyConsumption;
    public float backDuration;
    public float[] fishnetRange;
    public int unlockRoom;
    public int unlockRoomDesc;
}
