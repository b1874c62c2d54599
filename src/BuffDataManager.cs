/*
 * Reads buff rows from the table loaded on first use of Instance: the whole array, the first row
 * with an id, or the first row with a type.
 */
using UnityEngine;
/// <summary>
/// Buff table.
/// </summary>
public class BuffDataManager : DataManagerBase<BuffDataManager, BuffVO>
{

    protected override string AssetPath { get { return "Data/BuffData"; } }

    public BuffData[] GetBuffDatas()
    {
        // Gives callers the loaded buff array so they can iterate every buff.
        return data.buff;
    }

    public BuffData GetBuffData(int id)
    {
        for (int i = 0; i < data.buff.Length; i++)
        {
            if (data.buff[i].id == id)
            {
                return data.buff[i];
            }
        }
        // An absent id is logged and gives null, the same as an absent type below.
        Debug.LogError("buff数据为空，id：" + id);
        return null;
    }

    /// <summary>
    /// First buff of this type; logs and returns null when absent.
    /// </summary>
    public BuffData GetBuffDataByType(int type)
    {
        for (int i = 0; i < data.buff.Length; i++)
        {
            if (data.buff[i].type == type)
            {
                return data.buff[i];
            }
        }
        Debug.LogError("buff数据为空，type：" + type);
        return null;
    }
}
