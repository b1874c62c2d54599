/*
 * Shows target-fish tips: one listing next-wave fish that a compose needs, one for a single such
 * fish. Each kind has its own pool keyed by tip instance; a tip whose CanUse is true is reused,
 * otherwise a new instance of the prefab is made under perGrid. The prefabs are hidden in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CatchFish;

public class TargetFishTipPanel : MonoBehaviour
{
    [SerializeField] Transform perGrid;
    [SerializeField] GameObject goPreViewPanelPref;
    [SerializeField] GameObject goHadShowPanelPref;
    Dictionary<TargetFishShowTip, bool> preTipDic = new Dictionary<TargetFishShowTip, bool>();
    Dictionary<TargetFishShowTip, bool> hadShowTipDic = new Dictionary<TargetFishShowTip, bool>();

    private void Awake()
    {
        goHadShowPanelPref.gameObject.SetActive(false);
        goPreViewPanelPref.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides all tips under perGrid when the panel is disabled; CanUse is not changed here.
    /// </summary>
    private void OnDisable()
    {
        for (int i = 0; i < perGrid.childCount; i++)
        {
            perGrid.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void ShowPreTip(int wave)
    {
        List<FishGroupData> targetList = ShowPreViewPanel(wave);
        if (targetList != null && targetList.Count > 0)
        {
            TargetFishShowTip fishTip = TipCanUse(preTipDic, goPreViewPanelPref);
            fishTip.gameObject.SetActive(true);
            fishTip.Show(targetList);
        }
    }

    public void ShowHadShowTip(FishGroupData fishGroup)
    {
        if (CatchFishScenesController.Instance.IsComposeNeedFish(fishGroup.fishId))
        {
            TargetFishShowTip fishTip = TipCanUse(hadShowTipDic, goHadShowPanelPref);
            fishTip.gameObject.SetActive(true);
            List<FishGroupData> fishTargetList = new List<FishGroupData>();
            fishTargetList.Add(fishGroup);
            fishTip.Show(fishTargetList);
        }
    }

    /// <summary>
    /// A new tip has CanUse false until its AnimEnd runs, so two requests before the first finishes
    /// create two instances.
    /// </summary>
    TargetFishShowTip TipCanUse(Dictionary<TargetFishShowTip, bool> dic, GameObject pref)
    {
        foreach (KeyValuePair<TargetFishShowTip, bool> item in dic)
        {
            if (item.Key.CanUse)
            {
                return item.Key;
            }
        }

        TargetFishShowTip tip = Instantiate(pref, perGrid).GetComponent<TargetFishShowTip>();
        dic.Add(tip, true);
        return tip;
    }

    /// <summary>
    /// Previews the wave after the given one: ShowPreTip(2) lists wave 3's target fish, and an
    /// empty list shows no tip.
    /// </summary>
    List<FishGroupData> ShowPreViewPanel(int wave)
    {
        return GetTargetFishList(wave + 1);
    }
    List<FishGroupData> ShowHadShowPanel()
    {
        return GetTargetFishList(SingleTonBase<CatchFishDataManager>.Instance.CurWave);
    }

    /// <summary>
    /// Keeps, in table order, only the current stage's fish groups for this wave whose fishId some
    /// compose needs.
    /// </summary>
    static List<FishGroupData> GetTargetFishList(int wave)
    {
        List<FishGroupData> targetList = new List<FishGroupData>();
        List<FishGroupData> dataList = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetWaveTargetFish(SingleTonBase<CatchFishDataManager>.Instance.StageData.id, wave);
        for (int i = 0; i < dataList.Count; i++)
        {
            if (CatchFishScenesController.Instance.IsComposeNeedFish(dataList[i].fishId))
            {
                targetList.Add(dataList[i]);
            }
        }
        return targetList;
    }
}
