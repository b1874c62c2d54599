/*
 * Answers weapon queries over Data/WeaponData, where each row is addressed by type and level. The
 * level-1 row of each type is cached in a list. GetAllLv1Weapon rebuilds that cache and has to run
 * before GetLv1WeaponData, which searches only the cache. InitMaxValue scans the whole table for
 * the largest value of each stat and stores it in the Max properties.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 说明:武器数据
/// 创建日期: 2021年04月15日, 星期四
/// </summary>
public class WeaponDataManager : DataManagerBase<WeaponDataManager, WeaponVO>
{
    private List<WeaponData> allLv1WeaponList = new List<WeaponData>();

    /// <summary>
    /// 武器最大攻击力
    /// </summary>
    public float MaxAttack { get; private set; }

    /// <summary>
    /// 武器最大攻击速度
    /// </summary>
    public float MaxATKSpeed { get; private set; }

    /// <summary>
    /// 武器最大抛出速度
    /// </summary>
    public float MaxSpeed { get; private set; }

    /// <summary>
    /// 武器最大飞行距离
    /// </summary>
    public float MaxRange { get; private set; }

    /// <summary>
    /// 武器最大能量消耗
    /// </summary>
    public float MaxEnergyConsumption { get; private set; }

    protected override string AssetPath { get { return "Data/WeaponData"; } }

    public List<WeaponData> GetAllLv1Weapon()
    {
        // Types are taken to run from 1 up to the highest type present. If the highest type is 4,
        // the loop below requests (1,1) through (4,1). A missing type adds a null entry and logs
        // an error.
        int type = 0;
        allLv1WeaponList = new List<WeaponData>();
        for (int i = 0; i < data.weapon.Length; i++)
        {
            if (data.weapon[i].type > type)
            {
                type = data.weapon[i].type;
            }
        }

        for (int i = 1; i <= type; i++)
        {
            allLv1WeaponList.Add(GetWeapon(i, 1));
        }

        return allLv1WeaponList;
    }

    public WeaponData GetLv1WeaponData(int type)
    {
        // Before GetAllLv1Weapon has run the cache is empty, so every lookup logs and returns
        // null.
        for (int i = 0; i < allLv1WeaponList.Count; i++)
        {
            if(allLv1WeaponList[i].type == type)
            {
                return allLv1WeaponList[i];
            }
        }

        Debug.LogError("未找到该类型武器：" + type);
        return null;
    }

    /// <summary>
    /// Each maximum starts at 0 and only rises, so a repeat call never lowers a value, and a
    /// negative stat never registers.
    /// </summary>
    public void InitMaxValue()
    {
        for (int i = 0; i < data.weapon.Length; i++)
        {
            WeaponData weaponData = data.weapon[i];
            if(weaponData.initAttack > MaxAttack)
            {
                MaxAttack = weaponData.initAttack;
            }
            // The reciprocal is compared, so the smallest initAtkSpeed sets MaxATKSpeed: 0.5 gives
            // 2, which beats 1 giving 1.
            float atkSpeed = 1f / weaponData.initAtkSpeed;
            if(atkSpeed > MaxATKSpeed)
            {
                MaxATKSpeed = atkSpeed;
            }
            if(weaponData.initSpeed > MaxSpeed)
            {
                MaxSpeed = weaponData.initSpeed;
            }
            if(weaponData.initRange > MaxRange)
            {
                MaxRange = weaponData.initRange;
            }
            if (weaponData.energyConsumption > MaxEnergyConsumption)
            {
                MaxEnergyConsumption = weaponData.energyConsumption;
            }
        }
    }

    public WeaponData GetWeapon(int type, int level)
    {
        for (int i = 0; i < data.weapon.Length; i++)
        {
            if (data.weapon[i].type == type && data.weapon[i].level == level)
            {
                return data.weapon[i];
            }
        }
        Debug.LogError("找不到对应武器。。。。type:" + type + "level:" + level);
        return null;
    }

    /// <summary>
    /// Looks only for exactly level + 1 and returns null without logging when none exists, unlike
    /// GetWeapon.
    /// </summary>
    public WeaponData GetNextWeaponData(int type,int level)
    {
        for (int i = 0; i < data.weapon.Length; i++)
        {
            if (data.weapon[i].type == type && data.weapon[i].level == level + 1)
            {
                return data.weapon[i];
            }
        }
        return null;
    }
}
