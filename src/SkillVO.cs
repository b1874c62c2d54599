/*
 * A ScriptableObject asset holding an array of SkillData rows, each an id, a txt string, integer
 * fields and two float fields.
 */
using UnityEngine;  
[System.Serializable]
public class SkillVO : ScriptableObject  
{  
    public SkillData[] skill;  
}  
[System.Serializable]
public class SkillData
{
    public int id;
    public string txt;
    public int type;
    public int skillType;
    public int name;
    public int desc;
    public int icon;
    public int level;
    public int needMoney;
    public int needExhibition;
    public float skillEffectDesc;
    public float skillEffect;
}
