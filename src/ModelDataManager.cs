/*
 * Resolves model rows by id; AwardItem passes a row's model field to Resources.Load, and the table
 * loads once through Instance.
 */
using UnityEngine;
/// <summary>
/// Model table: resource paths by id.
/// </summary>
public class ModelDataManager : DataManagerBase<ModelDataManager, ModelVO>
{

    protected override string AssetPath { get { return "Data/ModelData"; } }

    public ModelData GetModelData(int id)
    {
        for (int i = 0; i < data.model.Length; i++)
        {
            if (data.model[i].id == id)
            {
                return data.model[i];
            }
        }
        // An unknown id logs an error and returns null.
        Debug.LogError("model数据为空，id：" + id);
        return null;
    }
}
