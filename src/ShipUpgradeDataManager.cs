/*
 * Holds the player's current power data and ship weapon. The constructor loads power data (1, 1)
 * and then runs the optional callback synchronously; CurWeapon is set by the ship draw.
 */
using System;
using Protocol;

public class ShipUpgradeDataManager
{
    private PowerData curPower;
    private WeaponData curWeapon;

    public ShipUpgradeDataManager(Action callback)
    {
        curPower = DataManagerBase<PowerDataManager, PowerVO>.Instance.GetPowerData(1, 1);
        if (callback!=null)
        {
            callback.Invoke();
        }
    }

    public PowerData CurPower { get => curPower; }
    public WeaponData CurWeapon { get => curWeapon; set => curWeapon = value; }

    public Protobuf.EquipmentData GetWeaponData(int type)
    {
        return null;
    }
}
