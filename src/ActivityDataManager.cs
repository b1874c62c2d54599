/*
 * Finds an activity row by id in the table that DataManagerBase loads once from Data/ActivityData.
 */
using UnityEngine;
/// <summary>
/// Activity table.
/// </summary>
public class ActivityDataManager : DataManagerBase<ActivityDataManager, ActivityVO>
{

    protected override string AssetPath { get { return "Data/ActivityData"; } }

    public ActivityData GetActivityData(int id)
    {
        for (int i = 0; i < data.activity.Length; i++)
        {
            if (data.activity[i].id == id)
            {
                return data.activity[i];
            }
        }
        // When no row has the id, the method logs an error and returns null, so callers must
        // check.
        Debug.LogError("activity数据为空，id：" + id);
        return null;
    }
}
