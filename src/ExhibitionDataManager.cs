/*
 * Finds an exhibition row by id in the table that Instance loads once from Data/ExhibitionData.
 */
using UnityEngine;
/// <summary>
/// Exhibition table.
/// </summary>
public class ExhibitionDataManager : DataManagerBase<ExhibitionDataManager, ExhibitionVO>
{

    protected override string AssetPath { get { return "Data/ExhibitionData"; } }

    public ExhibitionData GetExhibitionData(int id)
    {
        // The first row with a matching id wins; when none matches, the method logs and returns
        // null.
        for (int i = 0; i < data.exhibition.Length; i++)
        {
            if (data.exhibition[i].id == id)
            {
                return data.exhibition[i];
            }
        }
        Debug.LogError("exhibition数据为空，id：" + id);
        return null;
    }
}
