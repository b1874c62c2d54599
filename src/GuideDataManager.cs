using UnityEngine;
/// <summary>
/// Tutorial step table.
/// </summary>
public class GuideDataManager : DataManagerBase<GuideDataManager, GuideStepVO>
{

    protected override string AssetPath { get { return "Data/GuideStepData"; } }

    /// <summary>
    /// Step with this stepID; null without logging when absent, which ends the guide.
    /// </summary>
    public GuideStepData GetStepDataById(int stepId)
    {
        for (int i = 0; i < data.data.Length; i++)
        {
            if (data.data[i].stepID == stepId)
            {
                return data.data[i];
            }
        }
        return null;
    }
}
