/*
 * Holds per-ship state for the ship panel; ships start locked by default, and Level stays 0 until
 * ShipItem sets it.
 */
using Protocol;

public class ShipItemData
{
    WeaponData weaponData;

    public WeaponData WeaponData { get => weaponData; }
    public bool IsLocked { get; set; }
    public bool OnWear { get; set; }

    /// <summary>
    /// 战船等级
    /// </summary>
    public int Level { get; set; }
    public ShipItemData(WeaponData weaponData, bool isLocked = true)
    {
        this.weaponData = weaponData;
        this.IsLocked = isLocked;
    }
}
