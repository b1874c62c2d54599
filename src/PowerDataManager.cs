using UnityEngine;
/// <summary>
/// Power (energy) table, rows by type and level.
/// </summary>
public class PowerDataManager : DataManagerBase<PowerDataManager, PowerVO>
{

    protected override string AssetPath { get { return "Data/PowerData"; } }

    /// <summary>
    /// Row with this type and lv; logs and returns null when absent.
    /// </summary>
    public PowerData GetPowerData(int type, int lv)
    {
        for (int i = 0; i < data.power.Length; i++)
        {
            if (data.power[i].type == type && data.power[i].lv == lv)
            {
                return data.power[i];
            }
        }
        Debug.LogError("power数据为空，type：" + type + " lv：" + lv);
        return null;
    }
}
