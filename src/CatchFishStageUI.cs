/*
 * Runs the stage-search screen: a paid radar search picks a stage, shows its target fish as a 3D
 * model with its difficulty, price, charm and skill text, and then launches the catch scene. The
 * StageId property is the shared state. Zero means no result is pending, positive means a fish was
 * found but not yet caught, and negative means a catch was started. Every write to it saves the
 * value to PlayerPrefs and rebuilds the result panel. Open picks the radar or result view from
 * StageId. A search runs StartSearch, then SearchingEnd, CloseRadarPanel and OpenResultPanel,
 * chained through coroutine and tween callbacks while the mask blocks input.
 */
#pragma warning disable

using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using DG.Tweening;
using Framework.Logic.SoundPlay;

public class CatchFishStageUI : UIBaseView
{
    [SerializeField]
    private GameObject mask;//屏蔽操作点击区域
    [SerializeField]
    private RectTransform lotteryTrans;
    [SerializeField]
    private RectTransform radarTrans;//雷达
    [SerializeField]
    private RectTransform radarArrowTrans;
    [SerializeField]
    private RectTransform resultTrans;//搜索结果
    [SerializeField]
    private RectTransform infoTrans;//介绍界面
    [SerializeField]
    private RectTransform radarModelRoot;//未搜索出来的试题根节点
    [SerializeField]
    private RectTransform radarTittle;//搜索出来的标题栏
    [SerializeField]
    private RectTransform resultModelRoot;//搜索出来的试题根节点
    [SerializeField]
    private RectTransform difficultRoot;//抓捕难度来的试题根节点
    [SerializeField]
    private RectTransform desRoot;//技能描述根节点

    [SerializeField]
    private Text resultNameText;//品种
    [SerializeField]
    private Text resultMeili; //魅力
    [SerializeField]
    private Text resultPrice;//售卖价格
    [SerializeField]
    private Button btn_search; //搜索
    [SerializeField]
    private GameObject searchingGob;
    [SerializeField]
    private Text btn_search_text;
    [SerializeField]
    private Text searchText;
    [SerializeField]
    private Button btn_research; //重搜
    [SerializeField]
    private Text researchText;
    [SerializeField]
    private Button btn_catch; //捕捉
    [SerializeField]
    private Button btn_recatch; //再次捕捉
    [SerializeField]
    private Image radarBg;
    [SerializeField]
    private Image radarArrow;
    [SerializeField]
    private Image radarQuan;
    [SerializeField]
    private Image radarZhongxin;
    /// <summary>
    /// Easing curve applied to the arrow's 20-second spin started in StartSearch.
    /// </summary>
    [SerializeField]
    private AnimationCurve radarCurve;
    [SerializeField]
    private StageDetailPanel stageDetailPanel;
    [SerializeField]
    private Button btn_detail;

    [SerializeField]
#pragma warning disable 0414
    private Animator tigger;

    [SerializeField]
    private RadarRevolution radarEvo;

    /// <summary>
    /// The arrow rotation that is running now. Open and OpenResultPanel kill it and set the arrow
    /// back to zero degrees, so each search starts from the same angle.
    /// </summary>
    Tween radarTween;

    /// <summary>
    /// Localized text that Searching types out one letter at a time; it is loaded in Awake.
    /// </summary>
    string searchingstr;

    /// <summary>
    /// Key prefix; the player's UUId is appended so each profile keeps its own saved stage.
    /// </summary>
    private const string StageRecord = "StageRecord";

    private int stageId = -1;

    private List<StageData> stages;

    /// <summary>
    /// Gold charged per search in the current room. SetStages sets it, and both search buttons and
    /// OnGoldChanged compare it with the player's gold.
    /// </summary>
    int cost;
    /// <summary>
    /// Set only in the StageId setter: true for a negative id. It chooses between the catch and
    /// recatch buttons.
    /// </summary>
    bool isCatched;

    /// <summary>
    /// Room id from the last Open. While it is below the current room, Open plays the radar
    /// upgrade. Its default of 0 means the first Open plays it whenever RoomID is above 0.
    /// </summary>
    public int RoomId { get; set; }
    private int StageId
    {
        get
        {
            return stageId;
        }
        // Every write saves the value and refreshes the result panel, including the 0 written
        // after a catch or during the guide.
        set
        {
            stageId = value;
            isCatched = stageId < 0;
            PlayerPrefs.SetInt(StageRecord + AquariumMainGame.Instance.UUId, stageId);
            // Mathf.Abs lets a caught (negative) record load the same stage: -3 and 3 both show
            // stage 3.
            var stageData = DataManagerBase<StageDataManager, StageVO>.Instance.GetStageData(Mathf.Abs(stageId));

            if (stageData != null)
            {
                // The target fish shown is the first entry of the stage's unlockStage list.
                var temp = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(stageData.unlockStage[0].sn);
                CreateModel(temp, resultModelRoot);
                InitResultPanelInfo(temp, stageData);
            }
            else
                Utility.DestoryAllChild(resultModelRoot);
        }
    }

    /// <summary>
    /// Clears root, then creates the fish model prefab under it, placed and scaled from the fish's
    /// icon values and turned -90 degrees around Y.
    /// </summary>
    private void CreateModel(FishItemData data, Transform root)
    {
        Utility.DestoryAllChild(root);
        var ob = Instantiate(Resources.Load<GameObject>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.model).model), root);
        ob.transform.localScale = Vector3.one * data.iconScale;
        ob.transform.localPosition = new Vector3(data.iconX, data.iconY, 0f);
        Debug.Log(ob.transform.localPosition);
        ob.transform.localEulerAngles = new Vector3(0, -90, 0);
        // Turns off the copy's FishMove component, so the display model does not run that
        // behaviour.
        ob.GetComponent<FishMove>().enabled = false;

        // Layer 5 is Unity's built-in UI layer. Every mesh and skinned-mesh child is moved onto it
        // so it is drawn with the UI.
        var mashRenderList = ob.GetComponentsInChildren<MeshRenderer>();
        foreach (var item in mashRenderList)
            item.gameObject.layer = 5;

        var skinRenderList = ob.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (var item in skinRenderList)
            item.gameObject.layer = 5;
    }

    private void InitResultPanelInfo(FishItemData data, StageData stageData)
    {
        resultNameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);
        // Shows the first 'difficulty' children as markers: difficulty 3 with 5 children turns on
        // children 0 to 2.
        for (int i = 0; i < difficultRoot.childCount; i++)
        {
            difficultRoot.GetChild(i).gameObject.SetActive(stageData.difficulty > i);
        }
        // Language entry 132 is used as a format string, with moneyRevenue as its argument.
        resultPrice.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), data.moneyRevenue);
        resultMeili.text = data.charmValue.ToString();
        // There is one child per skill description. Spare children are hidden, and descriptions
        // beyond the child count are not shown.
        for (int i = 0; i < desRoot.childCount; i++)
        {
            if (i < stageData.skillDesc.Length)
            {
                desRoot.GetChild(i).gameObject.SetActive(true);
                desRoot.GetChild(i).GetComponentInChildren<Text>().text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(stageData.skillDesc[i]);
            }
            else
                desRoot.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void TargetFishCatched()
    {
        // Writing 0 clears the saved record, so the next Open shows the radar again.
        StageId = 0;
    }

    private void Awake()
    {
        // Until the guide is complete, any saved stage is ignored and the screen starts empty.
        if (GuideManager.Instance.IsComplete)
            StageId = PlayerPrefs.GetInt(StageRecord + AquariumMainGame.Instance.UUId, 0);
        else
            StageId = 0;

        searchingstr = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1868);
    }

    protected override void Start()
    {
        base.Start();
        btn_search.onClick.AddListener(OnSearchBtnClick);
        btn_research.onClick.AddListener(OnReSearchBtnClick);
        btn_recatch.AddListener(OnReCatchBtnClick, (int)FxSoundEnum.BUTTON_CLICK);
        btn_catch.AddListener(OnCatchBtnClick, (int)FxSoundEnum.BUTTON_CLICK);
        SetStages();
        // Re-runs SetStages when a scene unlocks, so the stage pool, cost and radar look follow
        // the new room.
        AquariumMainGame.Instance.OnSceneUnlocked += SetStages;
        AquariumMainGame.Instance.OnGoldChange += OnGoldChanged;
        // Called once here so the cost text colours are right before any gold change.
        OnGoldChanged();
        btn_detail.AddListener(() => stageDetailPanel.Open(), (int)FxSoundEnum.BUTTON_CLICK);
    }

    private void OnGoldChanged()
    {
        // Cost text turns red while the player cannot afford a search.
        if (cost > AquariumMainGame.Instance.Gold)
        {
            searchText.color = new Color(1f, 0.1f, 0.1f);
            researchText.color = new Color(1f, 0.1f, 0.1f);
        }
        else
        {
            searchText.color = Color.white;
            researchText.color = Color.white;
        }
    }

    void SetStages()
    {
        stages = DataManagerBase<StageDataManager, StageVO>.Instance.GetUnlockStageDatasByRoomId(AquariumMainGame.Instance.RoomID);
        cost = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID).goldConsume;
        searchText.text = cost.ToString();
        researchText.text = cost.ToString();

        // Sprite paths are built from the room id. The arrow uses integer division, so room 5
        // loads "radar/leida2guang".
        radarBg.sprite = Resources.Load<Sprite>("radar/leida" + AquariumMainGame.Instance.RoomID);
        radarArrow.sprite = Resources.Load<Sprite>("radar/leida" + (AquariumMainGame.Instance.RoomID / 2) + "guang");

        // Rooms outside 1 to 8 keep the previous ring sprite and centre colour.
        switch (AquariumMainGame.Instance.RoomID)
        {
            case 1:
                radarQuan.gameObject.SetActive(false);
                radarZhongxin.color = new Color(0.2862f, 0.9843138f, 0.1490196f);
                break;
            case 2:
            case 3:
                radarQuan.gameObject.SetActive(true);
                radarQuan.sprite = Resources.Load<Sprite>("radar/quan2");
                radarZhongxin.color = new Color(0.1058824f, 0.9803922f, 0.9490197f);
                break;
            case 4:
            case 5:
                radarQuan.gameObject.SetActive(true);
                radarQuan.sprite= Resources.Load<Sprite>("radar/quan3");
                radarZhongxin.color = new Color(0.9960785f, 0.4156863f, 0.9490197f);
                break;
            case 6:
            case 7:
            case 8:
                radarQuan.gameObject.SetActive(true);
                radarQuan.sprite = Resources.Load<Sprite>("radar/quan4");
                radarZhongxin.color = new Color(1f, 0.1882353f, 0.1882353f);
                break;
        }
    }


    void OnEnable()
    {
        // Each time the view is enabled, the lottery panel slides from y=700 down to 48 over 0.4
        // seconds.
        lotteryTrans.anchoredPosition = new Vector2(lotteryTrans.anchoredPosition.x, 700);
        lotteryTrans.DOAnchorPosY(48, 0.4f);
    }

    public override void Open()
    {
        base.Open();
        // The mask blocks clicks until the panel's opening animation ends.
        mask.SetActive(true);
        if (radarTween != null)
        {
            radarTween.Kill();
            radarTween = null;
            radarArrowTrans.localEulerAngles = Vector3.zero;
        }
        // With no pending result, the radar is shown and the search button is enabled only after
        // the radar's punch animation finishes.
        if (StageId == 0)
        {
            searchingGob.SetActive(false);
            btn_search.gameObject.SetActive(true);
            OpenRadarPanel(() => btn_search.interactable = true);
        }
        else
            OpenResultPanel();
        // Runs before RoomId is updated, so the upgrade plays once per move to a higher room.
        if (RoomId < AquariumMainGame.Instance.RoomID)//说明进入新场景
        {
            radarEvo.Open();
        }
        RoomId = AquariumMainGame.Instance.RoomID;
    }

    private void OnSearchBtnClick()
    {
        // If gold is short, an error sound plays and nothing is charged or started.
        if (cost > AquariumMainGame.Instance.Gold)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.ERROR).sound);
            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.RSEARCH).sound);
        StartSearch();
    }

    void OnReSearchBtnClick()
    {
        if (cost > AquariumMainGame.Instance.Gold)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.ERROR).sound);
            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.RSEARCH).sound);
        // Blocks input while the result panel shrinks. Then the radar reopens and the search
        // starts in the same callback.
        mask.SetActive(true);
        CloseResultPanel(() =>
        {
            OpenRadarPanel();
            StartSearch();
        });
    }

    private void OpenResultPanel()
    {
        mask.SetActive(true);
        if (radarTween != null)
        {
            radarTween.Kill();
            radarTween = null;
            radarArrowTrans.localEulerAngles = Vector3.zero;
        }
        radarTrans.gameObject.SetActive(false);
        resultTrans.gameObject.SetActive(true);
        resultTrans.localScale = Vector3.one;
        infoTrans.gameObject.SetActive(false);
        // A negative stage shows recatch, otherwise catch.
        btn_recatch.gameObject.SetActive(isCatched);
        btn_catch.gameObject.SetActive(!isCatched);
        // The info panel appears only after the result panel's punch ends. The mask is released
        // and the guide checked at that point.
        resultTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f).OnComplete(() =>
        {
            infoTrans.gameObject.SetActive(true);
            infoTrans.localScale = Vector3.one;
            infoTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f);
            mask.SetActive(false);
            GuideManager.Instance.CheckGuide();
        });
    }

    void CloseResultPanel(Action callback)
    {
        resultTrans.localScale = Vector3.one;
        // Shrinks to 0.9 over 0.2 seconds, hides the panel, then runs callback.
        resultTrans.DOScale(Vector3.one * 0.9f, 0.2f).OnComplete(() =>
        {
            resultTrans.gameObject.SetActive(false);
            callback?.Invoke();
        });
    }

    void OpenRadarPanel(Action callback = null)
    {
        // Hides the found-fish title and model from a previous search, and resets the animator to
        // state 0.
        radarModelRoot.gameObject.SetActive(false);
        radarTittle.gameObject.SetActive(false);
        radarTrans.gameObject.SetActive(true);
        tigger.SetInteger("state",0);
        radarTrans.localScale = Vector3.one;
        radarTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f).OnComplete(() =>
        {
            callback?.Invoke();
        });
        resultTrans.gameObject.SetActive(false);
    }

    void CloseRadarPanel(Action callback)
    {
        radarTrans.localScale = Vector3.one;
        radarTrans.DOScale(Vector3.one * 0.9f, 0.2f).OnComplete(() =>
        {
            radarTrans.gameObject.SetActive(false);
            callback?.Invoke();
        });
    }

    void StartSearch()
    {
        // Gold is charged only after the guide is complete, so searches during the guide are free.
        if (GuideManager.Instance.IsComplete)
            AquariumMainGame.Instance.RequestMoneyChange(100, -cost);

        TalkingDataGameAnalyticsSDK.SearchFishCount();
        // Adds -3600 degrees (ten turns) over 20 seconds. The result appears about 1.7 seconds
        // later (1 s + 0.5 s + 0.2 s close), and OpenResultPanel kills the tween.
        radarTween = radarArrowTrans.DORotate(new Vector3(0, 0, -3600), 20, RotateMode.LocalAxisAdd).SetEase(radarCurve);
        btn_search.interactable = false;
        // The guide always finds stage 1. Otherwise the stage is picked at random from the
        // unlocked list, since Random.Range's int upper bound is exclusive.
        if (!GuideManager.Instance.IsComplete)
            StageId = 1;
        else
            StageId = stages[UnityEngine.Random.Range(0, stages.Count)].id;
        SearchEnd(() =>
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.SEARCH_FINISH).sound);
            OpenResultPanel();
        });
        // Stops any earlier typing coroutine so two do not write the same label.
        if (searchingCoro != null)
        {
            StopCoroutine(searchingCoro);
            searchingCoro = null;
        }
        searchingCoro = StartCoroutine(Searching());
        // Animator state 1 runs during the search; SearchingEnd switches it to 2.
        tigger.SetInteger("state",1);
    }

    Coroutine searchingCoro;

    IEnumerator Searching()
    {
        searchingGob.SetActive(true);
        btn_search.gameObject.SetActive(false);
        // Types searchingstr one more letter every 0.332 seconds, six times over. A 4-letter
        // string takes about 1.33 seconds per pass, about 8 seconds in all.
        for (int i = 0; i < 6; i++)
        {
            for (int q = 1; q <= searchingstr.Length; q++)
            {
                btn_search_text.text = searchingstr.Substring(0, q);
                yield return new WaitForSeconds(0.332f);
            }
        }
    }

    void SearchEnd(Action action)
    {
        StartCoroutine(SearchingEnd(action));
    }

    IEnumerator SearchingEnd(Action action)
    {
        mask.SetActive(true);
        radarModelRoot.gameObject.SetActive(false);
        radarTittle.gameObject.SetActive(false);

        // Timeline: searching sound, wait 1 s, search sound with state 2, wait 0.5 s, then the
        // radar shrinks before action runs.
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.SEARCHING).sound);
        yield return new WaitForSeconds(1f);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)FxSoundEnum.SEARCH).sound);

        tigger.SetInteger("state", 2);
        yield return new WaitForSeconds(0.5f);
        CloseRadarPanel(() =>
        {
            action?.Invoke();
        });
    }

    private void OnCatchBtnClick()
    {
        StartCatchFish();
    }

    private void OnReCatchBtnClick()
    {
        StartCatchFish();
    }

    private void StartCatchFish()
    {
        // Runs once the catch scene has loaded: it closes SceneManagerUI, starts the catch
        // controller, and hides the 3D scene and the loading view.
        UIWindowManager.Instance.LoadCatchFishShow(() =>
        {
            UIWindowManager.Instance.GetUI("SceneManagerUI").CloseUI(null);
            // Abs because a recatch starts with a negative id.
            CatchFish.CatchFishScenesController.Instance.Init(Mathf.Abs(StageId));
            SingleTonBase<D3SceneManager>.Instance.Hide(true);
            UIWindowManager.Instance.loadSceneHide(null);
            // Marks the stage as caught (negative), so the saved record and the next Open show the
            // recatch button.
            StageId = -Mathf.Abs(StageId);
        });
    }

    protected override void Close()
    {
        // Closes at once, with no close animation.
        CloseWithoutAnim();
    }

    protected override void OnOpenComplete()
    {
        GuideManager.Instance.CheckGuide();
        // Input is unblocked 0.1 seconds after opening finishes.
        StartCoroutine(DelayOpen());
    }

    IEnumerator DelayOpen()
    {
        yield return new WaitForSeconds(0.1f);
        mask.SetActive(false);
    }
}
