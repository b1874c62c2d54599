/*
 * Enums for whether a prop may repeat and for prop kinds; TypeRepeat starts at 1 and PropType has
 * None at 0.
 */
using UnityEngine;

[System.Serializable]
public enum TypeRepeat
{
    //可重复
    KE_CHONG = 1,
    //不可重复
    BU_CHONG = 2
}

[System.Serializable]
public enum PropType
{
    None = 0,
    YuEr = 1,
    YuWang = 2,
    DianDan = 3,
}
