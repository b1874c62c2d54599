/*
 * Fills one wave row. It sets the localized wave title, fetches the wave's target fish groups
 * sorted by their sort value, and fills an inner scroll with FishBookPanelItem cells. Each cell
 * reports whether its group is caught, and the title turns the cleared colour once the caught
 * reports reach the group count.
 */
#pragma warning disable
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishBookWaveItem : MonoBehaviour
{
    [SerializeField]
    Image imgTitle;
    [SerializeField]
    Text txtWave;
    [SerializeField]
    ScrollViewportExtendNew scroll;

    /// <summary>
    /// The wave number indexes this table, so only waves 0 to 9 have titles.
    /// </summary>
    int[] languageIds = new int[]
    {
        291,
        292,
        293,
        294,
        295,
        296,
        297,
        298,
        299,
        300
    };
    //颜色
    Color titleColor_clear;
    Color titleColor_notClear;

    List<FishGroupData> fishGroupItemList = new List<FishGroupData>();
    List<int> fishCatchedGroupIdList = new List<int>();

    int clearCount;
    private void Awake()
    {
        titleColor_clear = "#f2a501".GetColorFromHtml();
        titleColor_notClear = "#64c37d".GetColorFromHtml();

        scroll.OnInitialzeItem = OnInitialzeItem;
    }

    public void Init(int stageId,int wave)
    {
        imgTitle.color = titleColor_notClear;
        Utility.DestoryAllChild(scroll.content);

        // The count is reset because rows are initialized again as the outer list rebuilds.
        clearCount = 0;
        fishCatchedGroupIdList = CatchFish.CatchFishScenesController.Instance.NewFishHudManager.GetHadCatchedFishGroupList(stageId);

        //根据波次设置标题
        txtWave.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(languageIds[wave]);

        fishGroupItemList.Clear();

        fishGroupItemList = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetWaveTargetFish(stageId, wave);

        // Cells show in ascending sort value.
        fishGroupItemList.Sort((a, b) =>
        {
            return a.sort.CompareTo(b.sort);
        });
        scroll.Init(fishGroupItemList.Count);

    }

    private void OnInitialzeItem(GameObject go, int dataIndex)
    {
        go.SetActive(true);
        go.GetComponent<FishBookPanelItem>().Init(fishGroupItemList[dataIndex],fishCatchedGroupIdList,FishIsClear);
    }

    private void FishIsClear(bool isClear)
    {
        if (isClear)
        {
            clearCount++;
            // With 4 groups all caught, the 4th report turns the title gold. One uncaught group
            // keeps it green.
            if (clearCount== fishGroupItemList.Count)
            {
                imgTitle.color = titleColor_clear;
            }
        }
    }
}
