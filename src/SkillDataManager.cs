/*
 * Serves skill rows from Data/SkillData and, once InitAllSkillTypeData has run, the lowest and
 * highest level of each skill type. That pass walks the table once and treats each run of
 * consecutive rows with the same skillType as one group. Each new group flushes the previous
 * group's min and max into the two dictionaries and appends its own type to the type list. The min
 * and max lookups log and return -1 for any type the pass has not recorded.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 说明:技能数据
/// 创建日期: 2021年04月15日, 星期四
/// </summary>
public class SkillDataManager : DataManagerBase<SkillDataManager,SkillVO>  {

    /// <summary>
    /// Gets one entry each time a group starts, so a type whose rows are not contiguous appears
    /// more than once.
    /// </summary>
    List<int> _allSkillTypeList = new List<int>();
    private Dictionary<int, int> skillTypeMaxLvDic = new Dictionary<int, int>();
    private Dictionary<int, int> skillTypeMinLvDic = new Dictionary<int, int>();

	protected override  string AssetPath {get { return "Data/SkillData";} }
	
	public  SkillData[] GetAllSkillDatas()
	{
        return data.skill;
	}

    public void InitAllSkillTypeData()
    {

        skillTypeMaxLvDic.Clear();
        skillTypeMinLvDic.Clear();
        // A value of -1 means no group has started yet, so the first row always starts a group.
        int skillType = -1;
        int minLv = 0;
        int maxLv = 0;

        for (int i = 0; i < data.skill.Length; i++)
        {
            InitAllSkillTypeData(ref skillType, ref maxLv, ref minLv, i);
        }
        // The last group has no following row to flush it, so it is written here. An empty table
        // leaves skillType at -1 and writes nothing.
        if (skillType != -1)
        {
            SetMaxAndMinLv(skillType, maxLv, minLv);
        }

    }

    private void SetMaxAndMinLv(int skillType, int maxLv, int minLv)
    {
        // The first write wins. For rows (5,lv1),(5,lv3),(7,lv2),(5,lv9), type 5 keeps min 1 and
        // max 3, and the later level 9 is ignored.
        if (!skillTypeMaxLvDic.ContainsKey(skillType))
        {
            skillTypeMaxLvDic.Add(skillType, maxLv);
        }

        if (!skillTypeMinLvDic.ContainsKey(skillType))
        {
            skillTypeMinLvDic.Add(skillType, minLv);
        }
    }

    private void InitAllSkillTypeData(ref int skillType, ref int maxLv, ref int minLv, int i)
    {
        // Only widens the bounds inside the current group. A row of a different type fails this
        // test and is handled by the block below.
        if (data.skill[i].skillType == skillType)
        {
            if (data.skill[i].level > maxLv)
            {
                maxLv = data.skill[i].level;
            }
            if (data.skill[i].level < minLv)
            {
                minLv = data.skill[i].level;
            }
        }
        // Flushes the finished group, then seeds both bounds with the new row's level, so a
        // one-row group gets min equal to max.
        if (data.skill[i].skillType != skillType)
        {
            if (skillType != -1)
            {
                SetMaxAndMinLv(skillType, maxLv, minLv);
            }

            skillType = data.skill[i].skillType;
            minLv = data.skill[i].level;
            maxLv = data.skill[i].level;
            _allSkillTypeList.Add(skillType);

        }
    }

    public List<int> GetAllSkillType()
    {
        return _allSkillTypeList;
    }



    public   SkillData GetSkillData(int id)
    {
        for (int i = 0; i < data.skill.Length; i ++)
        {
            if (data.skill[i].id  == id)
            {
                return data.skill[i];
            }
        }
        Debug.LogError("skill数据为空，id：" + id);
        return null;
    }

    public SkillData GetSkillData(int type, int skillType, int level)
    {
        for (int i = 0; i < data.skill.Length; i++)
        {
            // All three fields must match. A miss returns null without logging, unlike the id
            // overload.
            if (data.skill[i].type == type && data.skill[i].skillType== skillType && level == data.skill[i].level)
            {
                return data.skill[i];
            }
        }
        return null;
    }

    public int GetSkillTypeMaxLevel(int skillType)
    {
        if (skillTypeMaxLvDic.ContainsKey(skillType))
        {
            return skillTypeMaxLvDic[skillType];
        }
        Debug.LogError("技能最大等级获得失败，请检查，" + skillType);
        return -1 ;
    }

    public int GetSkillTypeMinLevel(int skillType)
    {
        if (skillTypeMinLvDic.ContainsKey(skillType))
        {
            return skillTypeMinLvDic[skillType];
        }
        Debug.LogError("技能最小等级获得失败，请检查，" + skillType);
        return -1;
    }

}
