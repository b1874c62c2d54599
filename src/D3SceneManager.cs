/*
 * Keeps the list of 3D scenes, decides which one is shown and drives the switch between them.
 * SetShowScene shows the loading screen, picks the scene and asks every scene to StartInit;
 * LoadScene counts their completions and then hides the loading screen and may play the unlock
 * effect. Per-player state (start scene, move scene, highest unlocked scene) lives in PlayerPrefs
 * under keys suffixed with the player's UUId. Assigning D3Exhibition pushes matching bag items
 * into its empty slots through server update requests. A timer counts down to the next ranking
 * refresh and requests the rank list again when it expires.
 */
using DG.Tweening;
using Google.Protobuf.Collections;
using Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class D3SceneManager : SingleTonBase<D3SceneManager>
{
    /// <summary>
    /// Item data gathered from exhibition extra items by AddExtraItemDatas; emptied on every scene
    /// switch in SetShowScene.
    /// </summary>
    private List<ItemData> sceneExtraItemDatas = new List<ItemData>();
    public List<ItemData> SceneExtraItemDatas { get { return sceneExtraItemDatas; } }

    // 场景相机
    public CameraMove cameraMove;
    // 所有的场景
    [SerializeField]
    private List<D3SceneBase> scenes;
    public List<D3SceneBase> Scenes { get { return scenes; } }

    // 场景发生变化事件
    public System.Action OnSceneChanged;

    // 展览板块
    private D3Exhibition d3exhibition;
    public D3Exhibition D3Exhibition
    {
        get { return d3exhibition; }
        // Setting a value at once places matching decorations and then fish from the bag into it;
        // both calls read d3exhibition, so the value must be non-null.
        set
        {
            d3exhibition = value;
            ScenePutinDecorate();
            ScenePutinFish();
        }
    }

    private float fishSpeedMin;
    private float fishSpeedMax;

    public float FishSpeedMin
    {
        get
        {
            // Zero marks the cached pair as unread. Config entry 74 is a comma-separated pair, min
            // first and max second, parsed with invariant culture, and both fields are filled
            // together. A configured minimum of 0 makes every call parse again.
            if (fishSpeedMin == 0)
            {
                //read  config
                string[] speedString = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(74).configure.Split(',');
                fishSpeedMin = float.Parse(speedString[0], System.Globalization.CultureInfo.InvariantCulture);
                fishSpeedMax = float.Parse(speedString[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            return fishSpeedMin;
        }
    }

    public float FishSpeedMax
    {
        get
        {
            // Same lazy read as FishSpeedMin; whichever getter runs first fills both values.
            if (fishSpeedMax == 0)
            {
                //read  config
                string[] speedString = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(74).configure.Split(',');
                fishSpeedMin = float.Parse(speedString[0], System.Globalization.CultureInfo.InvariantCulture);
                fishSpeedMax = float.Parse(speedString[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            return fishSpeedMax;
        }
    }

    // 初始化的场景id
    [SerializeField]
    private int initSceneID;

    public int LastSceneId { get; set; }

    private D3SceneBase showScene;
    public D3SceneBase ShowScene { get { return showScene; } }

    private int fromSceneID;
    private int numCount;
    private bool isloadShow;
    private int moveSceneID;

    public bool IsSceneSwitch { get; private set; }

    private int lastUnlockSceneId;
    /// 已经解锁的场景
    public int LastUnlockSceneId
    {
        get
        {
            // 0 means not yet read; the stored value defaults to 1 when this player has no key.
            if (lastUnlockSceneId == 0)
            {
                lastUnlockSceneId = PlayerPrefs.GetInt("openScene" + AquariumMainGame.Instance.UUId, 1);
            }
            return lastUnlockSceneId;
        }
        set
        {
            // Writes through to PlayerPrefs on every assignment, so the unlock level survives
            // restarts.
            lastUnlockSceneId = value;
            PlayerPrefs.SetInt("openScene" + AquariumMainGame.Instance.UUId, lastUnlockSceneId);
        }
    }

    protected override void Awake()
    {
        base.Awake();
    }

    void Start()
    {
        // moveSceneID and initSceneID are per player. A stored start scene below 1 is raised to 1,
        // and this first switch runs without the switch sound.
        moveSceneID = PlayerPrefs.GetInt("MoveSceneID" + AquariumMainGame.Instance.UUId, 1);
        initSceneID = PlayerPrefs.GetInt("InitSceneID" + AquariumMainGame.Instance.UUId, 1);
        if (initSceneID < 1)
        {
            initSceneID = 1;
        }

        SetShowScene(initSceneID, false);
        SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound, 1, true);
        StartRankUpdateTime();
    }
    /// <summary>
    /// 滑动调用
    /// </summary>
    public void MoveToScene(int id)
    {
        // Lighter switch used by swiping: no loading screen, no StartInit calls and no
        // OnSceneChanged event. Only the shown scene, LastSceneId, and the camera range and size
        // change.
        if (null == ShowScene || ShowScene.SceneID != id)
        {
            fromSceneID = null == ShowScene ? 0 : ShowScene.SceneID;
            showScene = GetD3Scene(id);
            LastSceneId = id;

            // The camera position is recorded only when moving to the same or a higher scene id.
            if (fromSceneID <= ShowScene.SceneID)
            {
                cameraPos = cameraMove.cameraTrans.position;
            }
            cameraMove.SetMoveRange(ShowScene);
            showScene.CameraSize();
        }
    }

    /// <summary>
    /// 场景切换，播放音效,
    /// </summary>
    /// <param name="isPlay">是否播放切换音效</param>
    public void SetShowScene(int id, bool isPlay = true, System.Action callback = null)
    {
        // Asking for the scene already shown skips the switch and runs callback at once.
        if (null == ShowScene || ShowScene.SceneID != id)
        {
            IsSceneSwitch = true;
            // numCount restarts so that LoadScene can count StartInit completions for this switch.
            numCount = 0;
            fromSceneID = null == ShowScene ? 0 : ShowScene.SceneID;
            sceneExtraItemDatas.Clear() ;
            isloadShow = true;
            if (isPlay)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(4).sound, 1);
            }
            // The scene swap waits for the loading screen's callback. The previous id goes to
            // LastSceneId, the new scene is looked up and the camera range set. Every scene, not
            // just the shown one, is then initialised again with LoadScene as its completion,
            // before callback and OnSceneChanged fire.
            UIWindowManager.Instance.loadSceneShow(() =>
            {
                if (null != showScene)
                    LastSceneId = showScene.SceneID;
                showScene = GetD3Scene(id);

                cameraMove.SetMoveRange(ShowScene);
                for (int i = 0; i < Scenes.Count; i++)
                {
                    Scenes[i].StartInit(LoadScene);
                }
                if (null != callback)
                    callback();
                if (null != OnSceneChanged)
                    OnSceneChanged();
            }, !isPlay);
            //记忆上次场景
            if (id != 1002)
                PlayerPrefs.SetInt("InitSceneID" + AquariumMainGame.Instance.UUId, id);
        }
        else if (null != callback)
        {
            callback();
        }
    }

    private void LoadScene()
    {
        // Runs once per finished StartInit, and only the call that brings the count to
        // Scenes.Count finishes the switch. With three scenes, the third call hides the loading
        // screen, marks the game's scene load complete and unloads unused assets.
        numCount++;
        if (numCount == Scenes.Count)
        {
            UIWindowManager.Instance.loadSceneHide(() =>
            {
                isloadShow = false;

                // isloadShow clears only after the loading screen is hidden, which releases the
                // wait loop in UnlockSceneIE. Reaching a scene id above the stored unlock level
                // plays the unlock effect and raises the level: with 2 stored and scene 3 showing,
                // 3 is stored.
                if (LastUnlockSceneId < ShowScene.SceneID)
                {
                    StartCoroutine(UnlockSceneEffectShow());
                    LastUnlockSceneId = ShowScene.SceneID;
                }
                
            });

            fromSceneID = null == ShowScene ? 0 : ShowScene.SceneID;
            AquariumMainGame.Instance.SceneLoadComplete = true;

            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Linear search by SceneID. An unknown id falls back to the first scene, and an empty list
    /// throws.
    /// </summary>
    public D3SceneBase GetD3Scene(int id)
    {
        for (int i = 0; i < Scenes.Count; i++)
        {
            if (Scenes[i].SceneID == id)
            {
                return Scenes[i];
            }
        }
        return Scenes[0];
    }
    
    private Vector3 cameraPos;

    /// <summary>
    /// Hides or shows the camera, the UI and every scene object together. On showing, all sounds
    /// stop and background music 6 restarts looping.
    /// </summary>
    public void Hide(bool hide)
    {
        SingleTonBase<CameraMove>.Instance.Hide(hide);
        UIWindowManager.Instance.Hide(hide);
        if (!hide)
        {
            SingleTonBase<AudioController>.Instance.SoundAllStop();
            SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound, 1, true);
        }
        for (int i = 0; i < Scenes.Count; i++)
        {
            Scenes[i].MyGo.SetActive(!hide);
        }
    }

    public void HideInOutGo(bool hide)
    {
        ShowScene.HideInOutGo(hide);
    }

    public void AddExtraItemDatas(ResExhibitionInfo exhibitionInfo)
    {
        // Each extra item id is resolved through the item table and appended; the list is emptied
        // only by a scene switch.
        if (null != exhibitionInfo && null != exhibitionInfo.ExtraItems)
        {
            for (int i = 0; i < exhibitionInfo.ExtraItems.Count; i++)
            {
                ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(exhibitionInfo.ExtraItems[i].Id);
                sceneExtraItemDatas.Add(itemData);
            }
        }
    }

    public void ShowBuyScene(int inSceneId)
    {
        StartCoroutine(UnlockSceneIE(inSceneId));
    }

    /// <summary>
    /// With auto set, the current scene's buy effect plays for 1.5 seconds first. The coroutine
    /// then switches scenes with sound and polls each frame until LoadScene's hide callback clears
    /// isloadShow. It waits 0.2 s, plays sound 202 and the unlock effect for 4.5 s, then reopens
    /// the UI and closes the background mask it opened.
    /// </summary>
    IEnumerator UnlockSceneIE(int inSceneId, bool auto = false)
    {
        UIWindowManager.Instance.Lock();
        if (auto)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(3).sound, 1);
            D3SceneBase scene = ShowScene;
            scene.ShowBuyEffect();

            yield return new WaitForSeconds(1.5f);
            scene.ShowBuyEffect(false);
        }
        yield return null;
        SetShowScene(inSceneId, true);
        UIWindowManager.Instance.OpenBgMask();
        while (isloadShow)
        {
            yield return null;
        }

        yield return new WaitForSeconds(0.2f);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(202).sound, 1);
        //播放解锁特效
        UIWindowManager.Instance.ShowlockSceneEffect();
        yield return new WaitForSeconds(4.5f);

        UIWindowManager.Instance.ShowlockSceneEffect(false);
        UIWindowManager.Instance.Open();
        UIWindowManager.Instance.CloseBgMask();
    }

    /// <summary>
    /// Same timed unlock sequence as the end of UnlockSceneIE. LoadScene starts it without a scene
    /// switch, and it opens the background mask itself.
    /// </summary>
    private IEnumerator UnlockSceneEffectShow()
    {
        UIWindowManager.Instance.Lock();
        UIWindowManager.Instance.OpenBgMask();
        yield return new WaitForSeconds(0.2f);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(202).sound, 1);
        //播放解锁特效
        UIWindowManager.Instance.ShowlockSceneEffect();
        yield return new WaitForSeconds(4.5f);

        UIWindowManager.Instance.ShowlockSceneEffect(false);
        UIWindowManager.Instance.Open();
        UIWindowManager.Instance.CloseBgMask();
    }

    #region 排行榜刷新
    protected override void OnDestroy()
    {
        // Coroutines stop before the base teardown, and the rank timer is stopped so its handler
        // no longer runs.
        StopAllCoroutines();
        base.OnDestroy();
        if (rankTimer != null)
        {
            rankTimer.Stop();
            rankTimer = null;
        }
    }

    private Timer rankTimer;
    private float rankCD;
    private void StartRankUpdateTime()
    {
        // Any earlier timer is stopped first, so only one countdown exists at a time.
        if (rankTimer != null)
        {
            rankTimer.Stop();
            rankTimer = null;
        }
        // NextRefreshTime is divided by 1000 to match CurUnixTime, which gives the countdown in
        // timer ticks: 90000 / 1000 - 30 = 60 ticks.
        rankCD = AquariumMainGame.Instance.RankInfo.NextRefreshTime/1000 - TimeManager.Instance.CurUnixTime;
        DebugUtil.Log("rankCD ======== " + rankCD);
        rankTimer = new Timer(1f);
        rankTimer.Elapsed = new ElapsedEventHandler(RankUpdateTime);
    }

    private void RankUpdateTime(Timer timer)
    {
        // Each tick takes one from rankCD. At zero or below the timer is dropped and the rank list
        // requested, and the response callback starts a fresh countdown from the new refresh time.
        rankCD--;
        if (rankCD <= 0)
        {
            AquariumMainGame.Instance.RequestRankList(1, () =>
            {
                StartRankUpdateTime();
                DebugUtil.Log("排行榜数据OK");
            });
            rankTimer.Stop();
            rankTimer = null;
        }
    }

    #endregion

    #region 鱼塘池结束
    public void FishingEnd(FishingData data, Action callBack = null)
    {
        StartCoroutine(FishingEndIE(data));
    }

    IEnumerator FishingEndIE(FishingData data)
    {
        // Locks the UI, hides the loading screen and polls each frame until its callback clears
        // isloadShow. It then waits one more frame before reopening the UI and closing the
        // background mask.
        UIWindowManager.Instance.Lock();
        isloadShow = true;

        UIWindowManager.Instance.loadSceneHide(() =>
        {
            isloadShow = false;
        });
        while (isloadShow)
        {
            yield return null;
        }

        yield return null;

        UIWindowManager.Instance.Open();
        UIWindowManager.Instance.CloseBgMask();

    }
    #endregion

    /// <summary>
    /// For each bag fish, walks the exhibition's slots while copies remain and sends one update
    /// request per empty slot whose required fish matches. n counts down locally, so a fish with
    /// AvailableNum 2 and three matching empty slots fills only the first two. The bag, the shown
    /// fish and the completion check change only in each server callback.
    /// </summary>
    public void ScenePutinFish()
    {
        //优先使用水族馆里面的鱼填充场馆
        for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.FishDatas.Count; i++)
        {
            int n = AquariumMainGame.Instance.GameBaginfo.FishDatas[i].AvailableNum;
            int fishId = AquariumMainGame.Instance.GameBaginfo.FishDatas[i].ItemId;
            for (int j = 0; j < d3exhibition.FishDatas.Length && n > 0; j++)
            {
                // index is a copy made on each pass, so each callback shows its own slot.
                int index = j;
                if (d3exhibition.GetItemByIndex(j) == null)
                {
                    if (fishId == d3exhibition.FishDatas[j].FishId)
                    {
                        ReqExhibitionUpdate reqE = new ReqExhibitionUpdate();
                        reqE.ItemId = fishId;
                        reqE.ItemIndex = index;
                        reqE.ItemNum = 1;
                        reqE.ExhibitionId = d3exhibition.ExhibitionId;
                        UIWindowManager.Instance.Lock();
                        AquariumMainGame.Instance.RequestExhibitionUpdate(reqE, () =>
                        {  
                            RandomDrop drop = new RandomDrop();
                            drop.sn = fishId;
                            drop.value = 1;
                            AquariumMainGame.Instance.GameBaginfo.ChangBagItem(drop, -1);

                            d3exhibition.ShowFish(index);
                            SingleTonBase<GuideManager>.Instance.AddGuideStep(true);
                            TalkingDataGameAnalyticsSDK.OperateFishInManagerUI();

                            // After each placed fish, a complete exhibition is unlocked and a room
                            // unlock is requested.
                            if (d3exhibition.IsComplete())
                            {
                                d3exhibition.UnlockExhibition();
                                AquariumMainGame.Instance.RequestRoomUnlock();
                            }
                        });
                        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(14).sound, 1);
                        n--;
                    }
                }
            }
        }
    }
    public void ScenePutinDecorate()
    {
        // Collects every bag decoration that matches a slot into one batched request with ItemId
        // and ItemNum 0. With nothing to place it returns before locking the UI or playing a
        // sound.
        RepeatedField<ExhibitionExtraUpdate> extras = new RepeatedField<ExhibitionExtraUpdate>();
        for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.ItemDatas.Count; i++)
        {
            BagItemData data = AquariumMainGame.Instance.GameBaginfo.ItemDatas[i];
            int n = data.AvailableNum;
            int itemId = data.ItemId;
            string uuid = data.Uuid;

            for (int j = 0; j < d3exhibition.DecorateDatas.Length && n > 0; j++)
            {
                // The exhibition lookup stays the same until the server replies, so one item can
                // match several slots, limited by n.
                if (d3exhibition.GetExtraItemByItemID(itemId) == null && d3exhibition.DecorateDatas[j].DecorateId == itemId)
                {
                    extras.Add(new ExhibitionExtraUpdate() { ItemId = itemId, ItemNum = 1, ItemIndex = j, Uuid = uuid });
                    n--;
                }
            }
        }
        if (extras.Count == 0) return;
        ReqExhibitionUpdate reqE = new ReqExhibitionUpdate();
        reqE.ItemId = 0;
        reqE.ItemNum = 0;
        reqE.ExhibitionId = d3exhibition.ExhibitionId;
        reqE.Extras.AddRange(extras);
        UIWindowManager.Instance.Lock();
        AquariumMainGame.Instance.RequestExhibitionUpdate(reqE, () =>
        {
            // Rebuilds bag entries from the sent extras. An ItemNum of -1 returns the item to the
            // bag with no exhibition or hall; otherwise it is recorded as placed here with
            // AvailableNum -1. Each slot's visual is shown or destroyed depending on whether the
            // exhibition now holds that item id.
            List<BagItemData> bags = new List<BagItemData>();
            for (int i = 0; i < extras.Count; i++)
            {
                BagItemData bagData = new BagItemData();
                bagData.ItemId = extras[i].ItemId;
                bagData.ItemSum = 1;
                if (extras[i].ItemNum == -1)
                {
                    bagData.Exhibition = 0;
                    bagData.Hall = 0;
                    bagData.AvailableNum = 1;
                }
                else
                {
                    bagData.Exhibition = d3exhibition.ExhibitionId;
                    bagData.Hall = d3exhibition.SeneId;
                    bagData.AvailableNum = -1;
                }
                bagData.Uuid = extras[i].Uuid;

                if (d3exhibition.GetExtraItemByItemID(extras[i].ItemId) != null)
                {
                    d3exhibition.DecorateDatas[extras[i].ItemIndex].ShowDecorateItem(0);
                }
                else
                {
                    d3exhibition.DecorateDatas[extras[i].ItemIndex].DestroyItemGo();
                }

                bags.Add(bagData);
            }
            AquariumMainGame.Instance.GameBaginfo.BagItemUpdate(0, bags);

            SingleTonBase<GuideManager>.Instance.AddGuideStep(true);
            TalkingDataGameAnalyticsSDK.OperateFishInManagerUI();

            if (d3exhibition.IsComplete())
            {
                d3exhibition.UnlockExhibition();
                AquariumMainGame.Instance.RequestRoomUnlock();
            }
        });
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(14).sound, 1);
    }
}
