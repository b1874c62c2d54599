/*
 * Shows the fish book for one stage. Level toggles choose the stage, and a scroll list gets one
 * FishBookWaveItem per wave. Show fetches the caught group ids for the stage and rebuilds the list
 * only when the stage or the caught count differs from the cached values.
 */
#pragma warning disable
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishBookPanel : MonoBehaviour
{
    [SerializeField]
    Button btnClose;
    [SerializeField]
    ScrollViewportExtendNew scroll;

    List<FishGroupData> fishGroupItemList = new List<FishGroupData>();

    //记录当前关卡已经抓到过的鱼组id
    List<int> fishCatchedGroupIdList = new List<int>();

    //Lv1~Lv8  toggles,  StageId=1+index
    [SerializeField]
    FishBookToogle[] fishBookToogles;

    private void Awake()
    {
        // The item hook is set in Awake so it exists before Init builds any rows.
        scroll.OnInitialzeItem = OnInitialzeItem;
    }

    void Start()
    {
        btnClose.AddListener(() =>
        {
            gameObject.SetActive(false);
        }, (int)Framework.Logic.SoundPlay.FxSoundEnum.BUTTON_CLICK);

        for (int i = 0; i < fishBookToogles.Length; i++)
        {
            int index = i;
            fishBookToogles[i].Init(index, OnToggleClick);
        }
    }

    /// <summary>
    /// Toggle indexes start at 0 and stage ids at 1: index 0 is stage 1. Only the turn-on event
    /// refreshes the list.
    /// </summary>
    private void OnToggleClick(int index, bool isOn)
    {
        if (isOn)
            Show(index + 1);
    }

    public void Init(int stageId)
    {
        // 选中当前关卡
        fishBookToogles[stageId - 1].UseToggle(true);

        //锁
        for (int i = 0; i < fishBookToogles.Length; i++)
        {
            // Each toggle locks itself by comparing its own index with the current room.
            fishBookToogles[i].SetLock(i);
        }

        Show(stageId);
    }

    //刷新界面
    public void Show(int stageId)
    {
        // The list scrolls back to the top on every Show, even when no rebuild happens.
        scroll.scrollRect.verticalNormalizedPosition = 1;
        //记录抓住的鱼的集合
        fishCatchedGroupIdList = CatchFish.CatchFishScenesController.Instance.NewFishHudManager.GetHadCatchedFishGroupList(stageId);

        // Reopening the same stage with the same caught count keeps the existing rows.
        if (stageIdCache != stageId)
        {
            ShowData(stageId);
            return;
        }

        if (stageFishCountCache != fishCatchedGroupIdList.Count)
        {
            ShowData(stageId);
            return;
        }
    }

    int stageIdCache;
    int stageFishCountCache;
    void ShowData(int stageId)
    {
        this.stageIdCache = stageId;
        this.stageFishCountCache = fishCatchedGroupIdList.Count;
        Utility.DestoryAllChild(scroll.content);
        // Waves are counted from 0, so a max wave of 2 gives 3 rows.
        int waveCount = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetMaxWave(stageId) + 1;
        scroll.Init(waveCount);
    }

    private void OnInitialzeItem(GameObject go, int dataIndex)
    {
        go.SetActive(true);
        //第几wave的数据
        go.GetComponent<FishBookWaveItem>().Init(stageIdCache, dataIndex);
    }
}
