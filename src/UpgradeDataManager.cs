/*
 * Works out, for each skill type, the level the player holds from server skill data, and caches
 * the skill definition row for that level. Rows are split into two dictionaries by the row's type
 * field, 1 and 2. Alongside them it keeps a per-type level cap derived from exhibition progress.
 * The constructor runs type setup, then InitLvData builds the current-level list, then SetData
 * fills the dictionaries. Each row inserted also recomputes that type's cap. The query methods
 * read only these cached collections.
 */
using Protobuf;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs a skill type with the level the player currently holds in it.
/// </summary>
public class CurSkillTypeData
{
    public int skillType;
    public int skillLevel;

    public CurSkillTypeData(int skllType, int skillLevel)
    {
        this.skillType = skllType;
        this.skillLevel = skillLevel;
    }
}

public class UpgradeDataManager
{
    private bool clickBeLocked;
    public bool ClickBeLocked
    {
        get
        {
            return clickBeLocked;
        }
        set
        {                                                                           
            clickBeLocked = value;
        }
    }

    private Dictionary<int, SkillData> fishSkillDataDic = new Dictionary<int, SkillData>();
    private Dictionary<int, SkillData> exhibitionSkillDataDic = new Dictionary<int, SkillData>();
    /// <summary>
    /// Per skill type, the highest level reachable with the exhibitions completed so far; filled by
    /// SetSkillTypeCurMaxLvDic.
    /// </summary>
    private Dictionary<int, int> skillTypesCurMaxLvDic = new Dictionary<int, int>();
    /// <summary>
    /// One entry per skill type, in the order GetAllSkillType returns them.
    /// </summary>
    private List<CurSkillTypeData> skillTypeDatalist = new List<CurSkillTypeData>();

    public UpgradeDataManager()
    {
        clickBeLocked = false;
        DataManagerBase<SkillDataManager, SkillVO>.Instance.InitAllSkillTypeData();
        // Must run before SetData, which matches rows against skillTypeDatalist; with the order
        // swapped, no row would match and both dictionaries would stay empty.
        InitLvData();
        SetData();
    }

    private void InitLvData()
    {
        List<int> typeList = DataManagerBase<SkillDataManager, SkillVO>.Instance.GetAllSkillType();
        for (int i = 0; i < typeList.Count; i++)
        {
            int curSkillLevel = GetSkillTypeLevel(typeList[i]);
            if (curSkillLevel!= -1)
            {
                skillTypeDatalist.Add(new CurSkillTypeData(typeList[i], curSkillLevel));
            }
            else
            {
                // The server reported no level for this type (-1), so the type starts at its
                // minimum level.
                skillTypeDatalist.Add(new CurSkillTypeData(typeList[i], DataManagerBase<SkillDataManager, SkillVO>.Instance.GetSkillTypeMinLevel(typeList[i])));
            }
        }
    }

    /// <summary>
    /// Returns the first matching server level, or -1 when the server list is null or lacks the
    /// type.
    /// </summary>
    private int GetSkillTypeLevel(int skillType)
    {
        var skillDatas = AquariumMainGame.Instance.Skills;
        if (skillDatas == null)
        {
            Debug.LogError("服务器技能数据为空，技能等级初始化失败");
            return -1;
        }
        for (int i = 0; i < skillDatas.Count; i++)
        {
            if (skillDatas[i].SkillType == skillType)
            {
                return skillDatas[i].SkillLevel;
            }
        }
        return -1;
    }

    private void SetData()
    {
        fishSkillDataDic.Clear();
        exhibitionSkillDataDic.Clear();

        SkillData[] dataList = DataManagerBase<SkillDataManager, SkillVO>.Instance.GetAllSkillDatas();
        foreach (SkillData data in dataList)
        {
            CurSkillTypeData curType = GetCurSkillTypeDate(data.skillType);
            if (curType == null)
            {
                continue;
            }
            // Only the definition row at the player's current level is kept; for example, a type
            // at level 2 caches just its level-2 row.
            if (data.skillType == curType.skillType && data.level == curType.skillLevel)
            {
                SetCurSkillDataDic(data);
            }
        }
    }

    private CurSkillTypeData GetCurSkillTypeDate(int skillType)
    {
        for (int i = 0; i < skillTypeDatalist.Count; i++)
        {
            if (skillTypeDatalist[i].skillType == skillType)
            {
                return skillTypeDatalist[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Routes by data.type, 1 to the fish dictionary and 2 to the exhibition dictionary, replacing
    /// any row already held for that skill type. Other type values are stored nowhere, but the cap
    /// is still recomputed.
    /// </summary>
    public void SetCurSkillDataDic(SkillData data)
    {
        switch (data.type)
        {
            case 1:
                if (!fishSkillDataDic.ContainsKey(data.skillType))
                {
                    fishSkillDataDic.Add(data.skillType, data);
                }
                else
                {
                    fishSkillDataDic[data.skillType] = data;
                }
                break;
            case 2:
                if (!exhibitionSkillDataDic.ContainsKey(data.skillType))
                {
                    exhibitionSkillDataDic.Add(data.skillType, data);
                }
                else
                {
                    exhibitionSkillDataDic[data.skillType] = data;
                }
                break;
        }
        SetSkillTypeCurMaxLvDic(data.skillType);
    }

    /// <summary>
    /// Recomputes the cap for every skill type at once.
    /// </summary>
    public void SetSkillTypeCurMaxLvDic()
    {
        List<int> typeList = DataManagerBase<SkillDataManager, SkillVO>.Instance.GetAllSkillType();
        foreach (int skillType in typeList)
        {
            SetSkillTypeCurMaxLvDic(skillType);
        }
    }

    private void SetSkillTypeCurMaxLvDic(int skillType)
    {
        // Without exhibition data it returns early, leaving any earlier cap in place, or none, so
        // GetSkillTypeCurMaxLevel gives -1.
        if (AquariumMainGame.Instance.OpenedExhibitionLevel == -1)
        {
            DebugUtil.LogError(this.GetType()+"/SetSkillTypeCurMaxLvDic()  未得到正确的展厅数据：AquariumMainGame.Instance.OpenedExhibitionLevel");
            return;
        }

        var dataList = DataManagerBase<SkillDataManager, SkillVO>.Instance.GetAllSkillDatas();
        int curSkillMaxLevel = -1;

        // Assumes each type's rows are adjacent and ordered by level. Example: levels 1, 2, 3 need
        // exhibitions 0, 5, 10, and exhibition 6 is complete; the scan stops at level 3, and the
        // cap becomes the previous row's level, 2.
        for (int i = 0; i < dataList.Length; i++)
        {
            SkillData data = dataList[i];
            if (data.skillType == skillType && data.needExhibition > AquariumMainGame.Instance.GetCurMaxCompleteExhibitionId())
            {
                // If this type's first row is locked, the cap stays at that row's level.
                curSkillMaxLevel = (i == 0 || dataList[i - 1].skillType != skillType) ? data.level : dataList[i - 1].level;
                break;
            }
        }
        if (curSkillMaxLevel == -1)
        {
            // No row of the type is locked, so the cap is the type's configured maximum.
            curSkillMaxLevel = DataManagerBase<SkillDataManager, SkillVO>.Instance.GetSkillTypeMaxLevel(skillType);
        }

        if (!skillTypesCurMaxLvDic.ContainsKey(skillType))
        {
            skillTypesCurMaxLvDic.Add(skillType, curSkillMaxLevel);
        }
        else
        {
            skillTypesCurMaxLvDic[skillType] = curSkillMaxLevel;
        }
    }

    /// <summary>
    /// Gives -1 for types whose cap was never computed.
    /// </summary>
    public int GetSkillTypeCurMaxLevel(int skillType)
    {
        if (skillTypesCurMaxLvDic.ContainsKey(skillType))
        {
            return skillTypesCurMaxLvDic[skillType];
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Type 1 reads the fish rows, type 2 the exhibition rows; any other value returns null.
    /// </summary>
    public List<SkillData> GetCurSkillDataList(int type)
    {
        switch (type)
        {
            case 1:
                return GetList(fishSkillDataDic);
            case 2:
                return GetList(exhibitionSkillDataDic);
            default:
                return null;
        }
    }

    /// <summary>
    /// Fish rows come first, then exhibition rows, each filtered by GetList.
    /// </summary>
    public List<SkillData> GetCurSkillDataList()
    {
        List<SkillData> result = new List<SkillData>();
        result.AddRange(GetList(fishSkillDataDic));
        result.AddRange(GetList(exhibitionSkillDataDic));
        return result;
    }

    private List<SkillData> GetList(Dictionary<int, SkillData> dic)
    {
        List<SkillData> list = new List<SkillData>();
        foreach (SkillData data in dic.Values)
        {
            // Rows above level 0 are always listed; a level-0 row appears only once
            // CouldUpgradeSkill allows its needExhibition.
            if (data.level != 0 || AquariumMainGame.Instance.CouldUpgradeSkill(data.needExhibition))
            {
                list.Add(data);
            }
        }
        return list;
    }

    /// <summary>
    /// The fish dictionary is checked first, so a type present in both returns its fish row.
    /// </summary>
    public SkillData GetCurSkillDate(int skillType)
    {
        if (fishSkillDataDic.ContainsKey(skillType))
        {
            return fishSkillDataDic[skillType];
        }
        else if (exhibitionSkillDataDic.ContainsKey(skillType))
        {
            return exhibitionSkillDataDic[skillType];
        }
        else
        {
            return null;
        }
    }
}
