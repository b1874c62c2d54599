using UnityEngine;
/// <summary>
/// Configure table: game settings by id, as text that callers parse.
/// </summary>
public class ConfigueDataManager : DataManagerBase<ConfigueDataManager, ConfigureVO>
{

    protected override string AssetPath { get { return "Data/ConfigureData"; } }

    /// <summary>
    /// Linear scan by id; logs and returns null when absent. Callers parse configure themselves.
    /// </summary>
    public ConfigureData GetConfigueData(int id)
    {
        for (int i = 0; i < data.configure.Length; i++)
        {
            if (data.configure[i].id == id)
            {
                return data.configure[i];
            }
        }
        Debug.LogError("configure数据为空，id：" + id);
        return null;
    }
}
