using UnityEngine;
/// <summary>
/// Language table: text by id.
/// </summary>
public class LanguageDataManager : DataManagerBase<LanguageDataManager, LanguageVO>
{

    protected override string AssetPath { get { return "Data/LanguageData"; } }

    /// <summary>
    /// Text of the row with this iD (zhHans column); an empty string when the row is absent.
    /// </summary>
    public string GetLanguage(int id)
    {
        for (int i = 0; i < data.language.Length; i++)
        {
            if (data.language[i].iD == id)
            {
                return data.language[i].zhHans;
            }
        }
        Debug.LogError("language数据为空，id：" + id);
        return "";
    }
}
