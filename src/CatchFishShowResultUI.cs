/*
 * Runs a result window after a fishing round: Open sets buttons by guide state, tallies sale
 * totals of caught fish, builds up to ten target-fish items and resets all graphics to full alpha.
 * Each button starts one shared Wait coroutine that sends every target item flying with
 * MoveToTargetPos and fades the window out; then the window closes without animation, and the gang
 * button first calls ScenePutinFish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CatchFish;
using System;
using DG.Tweening;

public class CatchFishShowResultUI : UIBaseView
{
    #region 2.0修改       
    [SerializeField] Image imgBlackBg;
    [SerializeField] GameObject goTargetFishPanel;
    [SerializeField] GameObject goTargetItemPref;

    [SerializeField] GridPadding[] gridPaddings;
    [SerializeField] Transform otherFishGrid;

    [Tooltip("0-金币，1-鱼币，2-鱼卡")]
    [SerializeField] Transform[] moveToTrans;
    [SerializeField] GameObject goldMoveEffect;
    [SerializeField] GameObject fishGoldMoveEffect;
    [SerializeField] GameObject zuanMoveEffect;

    Coroutine coroutine;
    List<FishItmeUI> fishItmeUIList = new List<FishItmeUI>();
    
    [SerializeField] Button btnToBag;
    [SerializeField] Button btnToGang;
    [SerializeField] Text txtBtnToGang;
    Transform targetFishGrid;

    float goldDoubleFactor;
    float fishGoldDoubleFactor;
    float zuanDoubleFactor;

    GridLayoutGroup transTargetFishGridLayout;


    private void Awake()
    {
        // Parsed with the invariant culture so a value like "1.5" reads the same on any device
        // locale; float.Parse throws if the config text is not a number.
        goldDoubleFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(148).configure, System.Globalization.CultureInfo.InvariantCulture);
        fishGoldDoubleFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(149).configure, System.Globalization.CultureInfo.InvariantCulture);
        zuanDoubleFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(150).configure, System.Globalization.CultureInfo.InvariantCulture);

        targetFishGrid = goTargetFishPanel.transform;
        transTargetFishGridLayout = goTargetFishPanel.GetComponent<GridLayoutGroup>();
    }

    protected void Start()
    {
        // closeBtn shares the bag handler, so closing also flies the target items to
        // moveToTrans[2].
        closeBtn.AddListener(BtnToBagClick);
        btnToBag.AddListener(BtnToBagClick);
        btnToGang.AddListener(BtnToGangClick);
    }

    /// <summary>
    /// Holds the last button pressed; AnimEnd reads it as each flying item lands.
    /// </summary>
    bool toBag;

    void BtnToBagClick()
    {
        toBag = true;
        StartCoroutine(DelayToBag());
    }

    /// <summary>
    /// If a Wait is already running, this waits on that same coroutine rather than starting
    /// another, so quick double clicks share one animation whose target was set by the first click.
    /// </summary>
    IEnumerator DelayToBag()
    {
        if (coroutine == null)
        {
            coroutine = StartCoroutine(Wait(moveToTrans[2], Vector3.one * 0.5f));
        }
        yield return coroutine;
        CloseWithoutAnim();
        coroutine = null;
    }

    void BtnToGangClick()
    {
        toBag = false;
        StartCoroutine(DelayToGang());
    }

    /// <summary>
    /// A null target makes each item fly to its own transform, staying in place while it shrinks to
    /// zero scale.
    /// </summary>
    IEnumerator DelayToGang()
    {
        if (coroutine == null)
        {
            coroutine = StartCoroutine(Wait(null, Vector3.zero));
        }
        yield return coroutine;
        SingleTonBase<D3SceneManager>.Instance.ScenePutinFish();
        CloseWithoutAnim();
        coroutine = null;
    }

    FishingData targetFishData;

    public override void Open()
    {
        base.Open();
        SingleTonBase<AudioController>.Instance.RePlayBGM(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound);
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            closeBtn.interactable = true;
            btnToBag.gameObject.SetActive(false);
            btnToGang.gameObject.SetActive(false);
        }
        else
        {
            btnToBag.gameObject.SetActive(true);
            btnToGang.gameObject.SetActive(true);
        }

        #region 更新库信息
        // Each fish adds only its first nonzero price times its caught count: a group caught 3
        // times with sellPrice 0 and sellPrice2 20 adds 60 to goldNum.
        Dictionary<FishGroupData, int> hadCatched = SingleTonBase<CatchFishDataManager>.Instance.GetHadCatchedFishGroupDic();
        long goldNum = 0;
        long fishGoldNum = 0;
        long zuanNum = 0;
        int num = 0;
        foreach (KeyValuePair<FishGroupData, int> item in hadCatched)
        {
            FishGroupData keyItem = item.Key;
            int valueItem = item.Value;

            FishItemData curFishData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(keyItem.fishId);
            if (curFishData.sellPrice != 0)
            {
                fishGoldNum += curFishData.sellPrice * valueItem;
            }
            else if (curFishData.sellPrice2 != 0)
            {
                goldNum += curFishData.sellPrice2 * valueItem;
            }
            else if (curFishData.sellPrice3 != 0)
            {
                zuanNum += curFishData.sellPrice3 * valueItem;
            }

            num += valueItem;
        }

        #endregion

        #region 更新目标鱼信息
        ShowTargetPanel();
        #endregion

        #region 渐现
        // Zero duration restores full alpha at once, undoing any fade-out an earlier Wait applied
        // to these graphics.
        Graphic[] imgs = GetComponentsInChildren<Graphic>();
        foreach (Graphic item in imgs)
        {
            item.CrossFadeAlpha(1, 0, true);
        }

        #endregion
    }

    protected override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(30).sound,1,false);
    }

    /// <summary>
    /// The list is cleared before rebuilding so Wait flies only this opening's items; with no
    /// target data or an empty composes, the panel is hidden and Wait only fades graphics.
    /// </summary>
    void ShowTargetPanel()
    {
        fishItmeUIList.Clear();
        targetFishData = SingleTonBase<CatchFishDataManager>.Instance.TargetFishData;
        if (targetFishData == null)
        {
            goTargetFishPanel.SetActive(false);
            return;
        }

        if (targetFishData.composes.Count > 0)
        {
            SetGrid(targetFishData.composes.Count);
            goTargetFishPanel.SetActive(true);
            Utility.DestoryAllChild(targetFishGrid);
            int index = 0;
            foreach (KeyValuePair<int, int> item in targetFishData.composes)
            {
                index++;
                // Stops after ten items, though SetGrid already received the full count, so 12
                // entries still use the larger layout.
                if (index > 10)
                {
                    return;
                }

                int fishId = item.Key;
                GameObject go = Utility.NewGameUIKeepPrefReal(goTargetItemPref, targetFishGrid);
                go.SetActive(true);
                go.transform.localScale = itemScale;
                FishItmeUI fishItmeUI = go.GetComponent<FishItmeUI>();
                fishItmeUI.Init(fishId, FishItmeUI.UIType.Bag);
                fishItmeUIList.Add(fishItmeUI);
            }
        }
        else
        {
            goTargetFishPanel.SetActive(false);
        }

    }

    void SetGrid(int count)
    {
        // Three or fewer items use gridPaddings[0], more use gridPaddings[1]; it also sets
        // itemScale, so this must run before items are created.
        Vector2 cellSize = gridPaddings[count <= 3 ? 0 : 1].cellSize;
        Vector2 Spacing = gridPaddings[count <= 3 ? 0 : 1].Spacing;
        itemScale = gridPaddings[count <= 3 ? 0 : 1].itemScale;

        transTargetFishGridLayout.cellSize = cellSize;
        transTargetFishGridLayout.spacing = Spacing;
    }
    /// <summary>
    /// Overrides the base Close with no body; the button paths close through CloseWithoutAnim
    /// instead.
    /// </summary>
    protected override void Close()
    {
    }

    Vector3 itemScale;

    /// <summary>
    /// Buttons are hidden first so they cannot be pressed mid-animation. Items leave this window
    /// before the fade so they stay visible while flying; callers only wait the two 0.1s pauses, so
    /// the window closes while the 0.5s fade and the flights still run.
    /// </summary>
    IEnumerator Wait(Transform moveToTrans, Vector3 scale)
    {
        btnToBag.gameObject.SetActive(false);
        btnToGang.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < fishItmeUIList.Count; i++)
        {
            FishItmeUI item = fishItmeUIList[i];
            item.transform.SetParent(transform.parent);
            ShowEffect(item.gameObject, moveToTrans != null ? moveToTrans : item.transform, scale);
        }

        Graphic[] imgs = GetComponentsInChildren<Graphic>();
        foreach (Graphic item in imgs)
        {
            item.CrossFadeAlpha(0, 0.5f, true);
        }

        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// soundId 0 makes MoveToTargetPos skip its sound; the flight lasts 1 second after its own 0.5s
    /// delay, and the item is destroyed when it ends.
    /// </summary>
    void ShowEffect(GameObject go, Transform moveToTrans, Vector3 scale, int soundId = 0)
    {
        go.SetActive(true);
        go.transform.SetParent(UIWindowManager.Instance.transform);
        go.gameObject.AddComponent<MoveToTargetPos>().Move(moveToTrans, 1, scale, soundId, AnimEnd);
    }

    /// <summary>
    /// Runs once per item as its scale tween completes, checking toBag as it stands then.
    /// </summary>
    void AnimEnd()
    {
        if (!toBag)
        {
            Debug.LogError("11111111111111111111111");

        }
    }
    #endregion
}
