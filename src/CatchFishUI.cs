/*
 * Runs one timed fishing round on a UI view. Init spawns a stage prefab, fills the enemy homes,
 * some random fish homes and one home per sea-thing group, and records in composes how many of
 * each wanted group are still missing. A Timer drives UpdateTime, which counts gameTime down while
 * isPlay is set. catchBtn throws the hook, and the hook reports back through CatchMoveEnd, which
 * files wanted catches into fish boxes, tells the server and removes the thing. GameEnd closes the
 * round when time runs out, the open boxes are full, nothing is left or the view is closed. Four
 * item buttons cut a fish free, add time, open another box or freeze the fish.
 */
using DG.Tweening;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 捕鱼的UI
/// </summary>
public class CatchFishUI : UIBaseView
{
    /// <summary>
    /// Read only by Start, when the active scene is "gameCeshi", so that scene starts a round with
    /// this stage ID.
    /// </summary>
    [SerializeField] private int ceshiID = 0;
    [SerializeField] private RectTransform stageGrid;
    [SerializeField] private Button catchBtn;
    [SerializeField] private Button openItemBtn;
    [SerializeField] private Button closeItemBtn;
    [SerializeField] private RectTransform startGo;
    [SerializeField] private RectTransform finishGo;
    [SerializeField] private Button[] itemBtn;
    [SerializeField] private Text[] itemNumTxt;
    [SerializeField] private RectTransform itemPanel;
    [SerializeField] private RectTransform jianTou;
    [SerializeField] private Text shijian;
    [SerializeField] private Image timeTiao;
    [SerializeField] private Image timeTiaoErd;
    [SerializeField] private AnimationCurve scaleCurve;
    [SerializeField] private RectTransform iocnGrid;
    [SerializeField] private GameObject iocnPre;
    [SerializeField] private GameObject hudPre;
    [SerializeField] private GameObject itemStopGo;
    [SerializeField] private Image itemStop;
    [SerializeField] private Text itemStopTxt;
    [SerializeField] private GameObject itemEffect;
    [SerializeField] private Button guangGao;
    /// <summary>
    /// Not serialized; Start looks it up by name under the guangGao button.
    /// </summary>
    private RectTransform guangGaoBg;
    [SerializeField] private GameObject[] effects;
    [SerializeField] private RectTransform effectGrid;
    [SerializeField] private AyaUI ayaUI;
    [SerializeField] private GameObject jianPre;

    /// <summary>
    /// Keyed by enemy home index, from 0 to enemyHomes.Length - 1. That keeps these keys apart from
    /// the seaThings keys, which start at enemyHomes.Length.
    /// </summary>
    private Dictionary<int, FishController> enemys = new Dictionary<int, FishController>();
    private Dictionary<int, SeaThing> seaThings = new Dictionary<int, SeaThing>();
    /// <summary>
    /// Group ID mapped to how many more of that group are wanted. An entry is removed when it
    /// reaches zero, so ContainsKey means "still wanted" and decides HUD icons and box filling.
    /// </summary>
    private Dictionary<int, int> composes = new Dictionary<int, int>();

    private Catch gouZi;

    private StageSeaDate seaDate;
    private ExhibitionData exhibitionData;
    private DropData dropData;
    private FishHome[] enemyHomes;
    private FishHome[] fishHomes;
    private StageSeaDate.SeaThingHome[] seaThingDatas;

    /// <summary>
    /// Boxes filled this round. It is also the seaDate.fishBoxData index that the next wanted catch
    /// goes into.
    /// </summary>
    private int fishBoxNum = 0;//个数
    private const int fishBoxMaxNum = 4;
    /// <summary>
    /// Number of open boxes. The round ends when fishBoxNum reaches it, and UseShuiXiang raises it
    /// one at a time up to fishBoxMaxNum.
    /// </summary>
    private int fishBoxInitNum = 2;//初始个数

    private Timer timer;//计时器
    /// <summary>
    /// Remaining ticks. Time items can push it above gameMaxTime, and every label write caps the
    /// shown text at 999.
    /// </summary>
    private int gameTime;//游戏时间
    private int gameMaxTime;//游戏最大时间

    private Timer itemTimer;//计时器
    /// <summary>
    /// Above zero while a freeze item runs. During that time hook targeting is skipped, the item
    /// panel won't toggle and a second freeze is refused.
    /// </summary>
    private int itemTime;//道具时间
    private int itemMaxTime = 10;
    /// <summary>
    /// UpdateTime counts down only while this is true. OnPause clears it during the start and
    /// finish animations.
    /// </summary>
    private bool isPlay = false;
    /// <summary>
    /// Guards GameEnd, so when several end triggers fire (timer, full boxes, empty sea, Close) the
    /// finish sequence runs once per Init.
    /// </summary>
    private bool isEnd = false;
    /// <summary>
    /// Post-increment getter: each read returns the current fishUID and then advances it, for
    /// example 3 and then 4.
    /// </summary>
    private int FishUiD
    {
        get
        {
            return fishUID++;
        }
    }
    private int fishUID = 0;

    /// <summary>
    /// Set only by the scene check in Start. It skips every server request in this class and lets
    /// item buttons work without owned counts.
    /// </summary>
    private bool isCeShi = false;
    /// <summary>
    /// Becomes true once the ad button is used, so the button does not come back at 20 or fewer
    /// ticks in the same round.
    /// </summary>
    private bool isGuangGao = false;

    protected override void Start()
    {
        base.Start();
        catchBtn.onClick.AddListener(OnCatchClick);
        // The button indexes match the itemNumTxt labels in ShowItemInfo: 0 cut free, 1 add time,
        // 2 extra box, 3 freeze.
        itemBtn[0].AddListener(UseJIanDao);
        itemBtn[1].AddListener(UseTime);
        itemBtn[2].AddListener(UseShuiXiang);
        itemBtn[3].AddListener(UseMiaoZhun);
        openItemBtn.AddListener(OpenItemPanel);//打开道具img
        guangGao.AddListener(OpenGangGao);//广告
        // The curve rises from 0 to 1 and falls back to 0. Used as the ease, it lifts bg1 to Y 25
        // at the middle of each 2-second loop and returns it, and the -1 loop count repeats this
        // forever.
        AnimationCurve eas = new AnimationCurve(
            new Keyframe[] {
                new Keyframe(0f,0f),new Keyframe(0.5f,1),new Keyframe(1,0)
            }
        );
        guangGaoBg = guangGao.transform.Find("bg1").GetComponent<RectTransform>();
        guangGaoBg.DOAnchorPosY(25f, 2f).SetEase(eas).SetLoops(-1);
        // In that scene the round starts straight away with ceshiID; outside it, nothing in this
        // class calls Init.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "gameCeshi")
        {
            isCeShi = true;
            Init(ceshiID);
        }
    }

    public override void Open()
    {
        gameObject.SetActive(true);
        UIWindowManager.Instance.OpenBgMask();
    }

    protected override void Close()
    {
        // Closing does not hide the view at once. It ends the round with no wait, and the view
        // hides when the finish animation completes.
        StartCoroutine(GameEnd(0));
    }

    /// <summary>
    /// 初始化方法
    /// </summary>
    /// <param name="id"></param>
    public void Init(int id)
    {
        // Resets the per-round flags. isPlay is set here, but OnPause below clears it again until
        // the start banner finishes.
        isPlay = true;
        isEnd = false;
        isGuangGao = false;
        catchBtn.interactable = true;
        itemTime = 0;
        guangGao.gameObject.SetActive(false);///关闭广告
        // Destroys the previous stage so that repeated Init calls don't stack prefabs.
        Utility.DestoryAllChild(stageGrid);//先删除里面所有内容
        exhibitionData = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(id);
        SoundData soundData = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(exhibitionData.stageMusic);
        SingleTonBase<AudioController>.Instance.BGMPlay(soundData.sound, 1, true);

        // The stage prefab provides the hook, the Aya position, all homes and the fish boxes, and
        // everything below reads them through seaDate.
        GameObject go = GameObject.Instantiate(Utility.LoadFromResource<GameObject>(exhibitionData.stageId), stageGrid);
        seaDate = go.GetComponent<StageSeaDate>();
        gouZi = seaDate.GouZi;
        gouZi.Init(this);
        ayaUI.SetPos(seaDate.AyaPos);

        enemys.Clear();
        seaThings.Clear();
        enemyHomes = seaDate.EnemyHomes;
        fishHomes = seaDate.FishHomes;
        seaThingDatas = seaDate.SeaThingHomes;
        // Homes are emptied before spawning, because the prefab may carry children from its
        // authoring.
        for (int i = 0; i < enemyHomes.Length; i++)
        {
            Utility.DestoryAllChild(enemyHomes[i].Trans);
        }
        for (int i = 0; i < fishHomes.Length; i++)
        {
            Utility.DestoryAllChild(fishHomes[i].Trans);
        }
        int allnum = 0, allPrecent = 0;
        composes.Clear();
        // Starts each wanted count from the exhibition's compose list and sums the counts into
        // allPrecent. Add throws if a group ID appears twice.
        for (int i = 0; i < exhibitionData.compose.Length; i++)
        {
            int tid = exhibitionData.compose[i].sn;
            int precent = exhibitionData.compose[i].value;
            allPrecent += precent;
            composes.Add(tid, precent);
        }
        ResExhibitionInfo exhibitinInfo = AquariumMainGame.Instance.CurExhibitionInfo;
        if (exhibitinInfo != null)
        {
            // Items the exhibition already holds add to allnum and lower the wanted counts. For
            // example, wanted 3 and held 2 leaves 1, while held 3 or more drops the group.
            for (int i = 0; i < exhibitinInfo.Items.Count; i++)
            {
                Protobuf.ExhibitionItem exhibitionItem = exhibitinInfo.Items[i];
                allnum += exhibitionItem.Num;
                if (composes.ContainsKey(exhibitionItem.Id))
                {
                    composes[exhibitionItem.Id] -= exhibitionItem.Num;
                    if (composes[exhibitionItem.Id] <= 0)
                    {
                        composes.Remove(exhibitionItem.Id);
                    }
                }
            }
        }
        // Integer share of the exhibition already filled, in percent. For example, 3 held of 12
        // wanted gives 300 / 12 = 25, and 3 of 7 gives 42. It selects the drop table row.
        int ilde = (allnum * 100) / allPrecent;
        dropData = DataManagerBase<DropDataManager, DropVO>.Instance.GetDropData(id, ilde);
        // Both config values go through int.Parse, which throws if the text isn't a whole number.
        gameMaxTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData((int)ConfigrueTable.CATCH_TIME).configure);
        gameTime = gameMaxTime;
        fishBoxInitNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData((int)ConfigrueTable.CATCH_DEFAULT).configure);
        fishBoxNum = 0;
        shijian.text = gameTime > 999 ? "999" : gameTime.ToString();
        timeTiao.fillAmount = 1;
        timeTiaoErd.fillAmount = 1;
        timeTiao.gameObject.SetActive(true);
        timeTiaoErd.gameObject.SetActive(false);
        // The timer is created now, but UpdateTime ignores its ticks until OnPlay sets isPlay.
        timer = new Timer(1);
        timer.Elapsed = UpdateTime;

        int enemyId = 0;
        fishUID = enemyHomes.Length;
        // Enemies are keyed by their home index, starting at 0. Sea things are keyed by UIDs that
        // start after the last enemy index.
        for (int i = 0; i < enemyHomes.Length; i++)
        {
            // Every enemy home gets exactly one enemy, with a type chosen by the home itself.
            enemyId = enemyHomes[i].GetRandomFishTID();
            FishController tempEnemy = CreateSeaThing<FishController>(enemyId, enemyHomes[i].Trans);
            tempEnemy.Init(i, enemyHomes[i]);
            enemys.Add(i, tempEnemy);
        }
        int randomNum = 0;
        int canHomeindex = 0;
        // Unity's integer Random.Range leaves out the max, so min 2 and max 5 give 2, 3 or 4 fish.
        int randomFish = UnityEngine.Random.Range(dropData.fishRandomNum.min, dropData.fishRandomNum.max);
        List<FishHome> homes = new List<FishHome>();
        if (randomFish > 0)
        {
            // A fish needs a free home that lists its ID, because an empty list makes
            // Random.Range(0, 0) return 0 and the indexer throw. The UID getter advances fishUID
            // and the fishUID++ below advances it again, so the IDs here step by two, for example
            // 3, 5, 7 after three enemies.
            for (int j = randomFish - 1; j >= 0; j--)
            {
                int tempUID = FishUiD;
                enemyId = GetRandomDropID(dropData.fishRandomDrop);
                homes = CanShowFishHomes(fishHomes, enemyId);
                randomNum = homes.Count;
                canHomeindex = UnityEngine.Random.Range(0, randomNum);
                // Setting FishTID marks the home as taken, so CanShowFishHomes skips it on later
                // passes of this loop.
                homes[canHomeindex].FishTID = enemyId;
                SeaThing tempthing = CreateSeaThing<SeaThing>(enemyId, homes[canHomeindex].Trans);
                tempthing.Init(tempUID, homes[canHomeindex]);
                seaThings.Add(tempUID, tempthing);
                fishUID++;
            }
        }
        randomNum = UnityEngine.Random.Range(dropData.otherRandomNum.min, dropData.otherRandomNum.max);
        // Empties every sea-thing home before one home per group is filled below.
        for (int i = 0; i < seaThingDatas.Length; i++)
        {
            for (int j = 0; j < seaThingDatas[i].seaThingHomes.Length; j++)
            {
                Utility.DestoryAllChild(seaThingDatas[i].seaThingHomes[j].Trans);
            }
        }
        // Each group with at least one home gets one thing: a random home from the group, filled
        // with the first ID that home lists.
        for (int i = 0; i < seaThingDatas.Length; i++)
        {
            if (seaThingDatas[i].seaThingHomes.Length == 0) continue;
            int tempUID = FishUiD;
            randomNum = UnityEngine.Random.Range(0, seaThingDatas[i].seaThingHomes.Length);
            FishHome fishHome = seaThingDatas[i].seaThingHomes[randomNum];
            enemyId = fishHome.FishIDs[0];
            fishHome.FishTID = enemyId;
            SeaThing tempthing = CreateSeaThing<SeaThing>(enemyId, fishHome.Trans);
            tempthing.Init(tempUID, fishHome);
            seaThings.Add(tempUID, tempthing);
        }

        Transform tempTran = transform;
        foreach (var item in seaThings.Values)
        {
            // Only sea things in a still-wanted group get an icon, and enemies never do. The icon
            // is created under this view and then reparented to GrabTrans, so the anchoredPosition
            // set afterwards places it 120 units above the thing at 0.7 scale.
            if (composes.ContainsKey(item.Data.groupId))
            {
                GameObject pxt = Instantiate(hudPre, tempTran);
                pxt.SetActive(true);
                RectTransform temp = pxt.GetComponent<RectTransform>();
                temp.localScale = new Vector3(1, 1, 1) * 0.7f;
                temp.parent = item.GrabTrans;
                temp.anchoredPosition = new Vector2(0, 120);
                pxt.transform.Find("iocn").GetComponent<Image>().sprite = Utility.LoadFromResource<Sprite>(item.Data.icon);
                item.InitHUD(pxt);
            }
        }
        // Both banners start at zero scale. Everything stays paused while startGo grows over 2
        // seconds along scaleCurve; then the banner hides and OnPlay starts the countdown and the
        // movement.
        startGo.localScale = Vector3.zero;
        finishGo.localScale = Vector3.zero;
        startGo.parent.gameObject.SetActive(true);
        finishGo.parent.gameObject.SetActive(false);
        OnPause();
        var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(8);
        SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);
        startGo.DOScale(Vector3.one, 2).SetEase(scaleCurve).OnComplete(() =>
        {
            startGo.parent.gameObject.SetActive(false);
            OnPlay();
        });
        ShowItemInfo();
        UIWindowManager.Instance.Catching = true;
    }

    /// <summary>
    /// 道具的显示
    /// </summary>
    private void ShowItemInfo()
    {
        // Writes the four owned item counts into the labels in button order. The same method is
        // the callback for every server request here, so the labels refresh after each change.
        itemNumTxt[0].text = AquariumMainGame.Instance.JianDao.ToString();
        itemNumTxt[1].text = AquariumMainGame.Instance.YouTong.ToString();
        itemNumTxt[2].text = AquariumMainGame.Instance.ShuiXiang.ToString();
        itemNumTxt[3].text = AquariumMainGame.Instance.FishStop.ToString();
    }
    #region 生成
    /// <summary>
    /// 生成鱼方法
    /// </summary>
    /// <returns></returns>
    private T CreateSeaThing<T>(int fishID, Transform grid) where T : ObjectBase
    {
        // Looks up the model path for fishID, instantiates it under grid, centres it and resets
        // its scale. If the prefab has no T component, GetComponent returns null and the next line
        // throws.
        GameObject fish = GameObject.Instantiate(Utility.LoadFromResource<GameObject>(DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(fishID).model), grid);
        T t = fish.GetComponent<T>();
        t.RectTrans.anchoredPosition = Vector2.zero;
        t.RectTrans.localScale = Vector3.one;
        return t;
    }
    /// <summary>
    /// 时间更新
    /// </summary>
    /// <param name="timer"></param>
    private void UpdateTime(Timer timer)
    {
        // Ticks are ignored while paused, so the start banner, the finish banner and OnPause do
        // not use up time.
        if (isPlay)
        {
            gameTime--;
            shijian.text = gameTime > 999 ? "999" : gameTime.ToString();
            // Both bars show the fraction left, for example 45 of 60 gives 0.75.
            timeTiao.fillAmount = (float)gameTime / (float)gameMaxTime;
            timeTiaoErd.fillAmount = (float)gameTime / (float)gameMaxTime;
            if (gameTime <= 0)
            {
                // The timer is stopped first so no more ticks arrive during the finish animation.
                timer.Stop();
                StartCoroutine(GameEnd(0));
            }
            // The ad button appears at 20 or fewer ticks unless it was already used this round.
            if (!isGuangGao && gameTime <= 20)
            {
                guangGao.gameObject.SetActive(true);//显示广告２０秒以后
            }
            // At 20 or fewer ticks the second bar takes the place of the first. The same check is
            // repeated wherever gameTime changes.
            if (gameTime <= 20)
            {
                timeTiao.gameObject.SetActive(false);
                timeTiaoErd.gameObject.SetActive(true);
            }
            else
            {
                timeTiao.gameObject.SetActive(true);
                timeTiaoErd.gameObject.SetActive(false);
            }

            // Only the exact value 10 plays this sound, so a time item that jumps over 10 skips
            // it, and adding time past 10 stops its loop.
            if (gameTime == 10)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(41).sound, 1, false);
            }
        }
    }

    IEnumerator GameEnd(float wait)
    {
        if (isEnd == false)
        {
            // Disables throws and pauses everything at once, before the wait, so nothing moves
            // during the delay. It also stops the freeze timer, whose ticks don't check isPlay.
            catchBtn.interactable = false;
            isEnd = true;
            OnPause();
            if (itemTimer != null)
            {
                itemTimer.Stop();
            }
            itemEffect.SetActive(false);
            itemStopGo.SetActive(false);
            SingleTonBase<AudioController>.Instance.SoundAllStop();
            yield return new WaitForSeconds(wait);
            // finishGo was set to zero scale in Init, so it grows from nothing each round.
            finishGo.parent.gameObject.SetActive(true);
            finishGo.gameObject.SetActive(true);
            finishGo.DOScale(Vector3.one, 2).SetEase(scaleCurve).OnComplete(() =>
            {
                ayaUI.SetPos(transform, false);
                finishGo.gameObject.SetActive(false);
                gameObject.SetActive(false);
                UIWindowManager.Instance.Catching = false;
                Utility.DestoryAllChild(iocnGrid);
                Utility.DestoryAllChild(effectGrid);
                timer.Stop();
                SingleTonBase<AudioController>.Instance.RePlayBGM(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound, 1, true);
                enemys.Clear();
                seaThings.Clear();
                composes.Clear();
                Utility.DestoryAllChild(stageGrid);
            });
            // These play right after the wait, while the banner is still growing.
            SingleTonBase<AudioController>.Instance.BGMReplay();
            var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(9);
            SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);
        }
        // Runs on every call, including repeat calls that isEnd turned away.
        Resources.UnloadUnusedAssets();
    }
    /// <summary>
    /// 道具时间更新
    /// </summary>
    /// <param name="timer"></param>
    private void ItemUpdateTime(Timer timer)
    {
        // Counts down from itemMaxTime. For example, 4 ticks after a freeze with a max of 10, the
        // fill is 0.6.
        itemTime--;
        itemStopTxt.text = itemTime.ToString();
        itemStop.fillAmount = (float)itemTime / (float)itemMaxTime;
        // When the count reaches zero, enemies and sea things move again and the stage music
        // returns. The hook is not resumed because UseMiaoZhun never paused it.
        if (itemTime == 0)
        {
            itemTimer.Stop();
            foreach (var item in enemys.Values)
            {
                item.OnPlay();
            }
            foreach (var item in seaThings.Values)
            {
                item.OnPlay();
            }
            itemStopGo.SetActive(false);
            itemEffect.SetActive(false);
            SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(exhibitionData.stageMusic).sound, 1, true);
        }
    }
    /// <summary>
    /// 生成随机掉落东西
    /// </summary>
    /// <param name="datas"></param>
    /// <returns></returns>
    private int GetRandomDropID(RandomDrop[] datas)
    {
        // Weighted pick. The weights are summed, a number is drawn below the total, and the first
        // entry whose running sum passes it wins. For example, weights 5, 3, 2 give a total of 10;
        // a draw of 6 fails 5 and passes 8, so the second entry's sn is returned. With no weights,
        // or all weights zero, 0 is returned.
        int v = 0;
        int allPosible = 0;
        for (int i = 0; i < datas.Length; i++)
        {
            allPosible += datas[i].value;
        }
        v = UnityEngine.Random.Range(0, allPosible);
        allPosible = 0;
        for (int i = 0; i < datas.Length; i++)
        {
            allPosible += datas[i].value;
            if (v < allPosible)
            {
                v = datas[i].sn;
                break;
            }
        }
        return v;
    }
    private List<FishHome> CanShowFishHomes(FishHome[] datas, int fishID)
    {
        // Collects the free homes (FishTID -1) that list fishID. The break stops a home from being
        // added twice when it lists the same ID more than once.
        List<FishHome> canShow = new List<FishHome>();

        for (int i = 0; i < datas.Length; i++)
        {
            for (int j = 0; j < datas[i].FishIDs.Length; j++)
            {
                if (datas[i].FishTID == -1)
                {
                    if (datas[i].FishIDs[j] == fishID)
                    {
                        canShow.Add(datas[i]);
                        break;
                    }
                }
            }
        }

        return canShow;
    }
    #endregion

    /// <summary>
    /// 点击开始方法
    /// </summary>
    private void OnCatchClick()
    {
        // The button stays disabled until the hook calls CatchMoveEnd.
        catchBtn.interactable = false;
        gouZi.StartMove();
        var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(10);
        SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);
        // During a freeze the enemies do not react to the throw.
        if (itemTime > 0)
        {
            return;
        }
        // The loop stops at the first enemy whose SetTarget returns true, so at most one enemy
        // reacts per throw.
        foreach (var item in enemys.Values)
        {
            if (item.SetTarget(gouZi)) { return; }
        }
    }

    public void CatchMoveEnd(SeaThing thing)
    {
        // Called when the hook finishes; a null thing means an empty catch and only re-enables the
        // button.
        catchBtn.interactable = true;
        if (thing != null)
        {
            GameObject temppre = GameObject.Instantiate(iocnPre, iocnGrid);
            FishCartoons tempCart = temppre.GetComponent<FishCartoons>();
            // Captures the box slot before fishBoxNum is incremented below. Catches that aren't
            // wanted fly to this same slot.
            int temp = fishBoxNum;
            Sprite sprite = null;
            string name = "";
            // Catches that aren't wanted keep a null sprite and an empty name, and they neither
            // fill a box nor reach the server.
            if (composes.ContainsKey(thing.Data.groupId))
            {
                sprite = Utility.LoadFromResource<Sprite>(thing.Data.icon);
                composes[thing.Data.groupId]--;
                if (composes[thing.Data.groupId] == 0)
                {
                    composes.Remove(thing.Data.groupId);
                }

                ReqExhibitionUpdate exhibitionUpdate = new ReqExhibitionUpdate();
                exhibitionUpdate.ItemId = thing.Data.id;
                exhibitionUpdate.ItemNum = 1;
                if (!isCeShi)
                {
                    AquariumMainGame.Instance.RequestExhibitionUpdate(exhibitionUpdate, ShowItemInfo);
                }
                // The box icon appears 2 seconds later, after the flying cartoon has had time to
                // arrive.
                StartCoroutine(ShowHUD(2f, seaDate.fishBoxData[temp].box.transform, sprite));
                fishBoxNum++;
                // Filling the last open box ends the round 2 seconds later. Opening an extra box
                // before this point raises the number needed.
                if (fishBoxNum == fishBoxInitNum)
                {
                    timer.Stop();
                    StartCoroutine(GameEnd(2f));
                }
                // Hides the icon on things whose group is no longer wanted, including the group
                // this catch just completed.
                foreach (var item in seaThings.Values)
                {
                    if (composes.ContainsKey(item.Data.groupId))
                    {
                    }
                    else
                    {
                        item.ShowHUD(false);
                    }
                }
            }

            Vector3 pos = seaDate.fishBoxData[temp].box.transform.position;
            tempCart.Init(sprite, name, pos);
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(13).sound, 1, false);
            // Removal may itself end the round when the sea is empty; GameEnd's isEnd guard makes
            // a second call from the box check harmless.
            SeaThingRemove(thing);
            ayaUI.StartAyaJump();
        }
    }

    public void SeaThingRemove(SeaThing obj)
    {
        // The ID is looked up in both dictionaries. That works because enemy keys and sea-thing
        // UIDs never overlap.
        int id = obj.ID;
        if (enemys.ContainsKey(id))
        {
            enemys.Remove(id);
        }
        else if (seaThings.ContainsKey(id))
        {
            seaThings.Remove(id);
        }
        GameObject.DestroyImmediate(obj.MyGo);
        // An empty sea ends the round after 2 seconds.
        if (enemys.Count == 0 && seaThings.Count == 0)
        {
            StartCoroutine(GameEnd(2f));
        }
    }

    IEnumerator ShowHUD(float wait, Transform gird, Sprite sprite)
    {
        yield return new WaitForSeconds(wait);
        // Adds the caught thing's icon 90 units above the box and scales it up from zero over 0.5
        // seconds.
        GameObject pxt = Instantiate(hudPre, gird);
        pxt.SetActive(true);
        RectTransform temptrans = pxt.GetComponent<RectTransform>();
        temptrans.anchoredPosition = new Vector2(0, 90);
        temptrans.localScale = Vector3.zero;
        temptrans.DOScale(Vector3.one, 0.5f);
        pxt.transform.Find("iocn").GetComponent<Image>().sprite = sprite;
    }

    private void OnPause()
    {
        // Pauses the countdown, the hook and every enemy and sea thing. OnPlay is its exact
        // reverse.
        isPlay = false;
        gouZi.OnPause();
        foreach (var item in enemys.Values)
        {
            item.OnPause();
        }
        foreach (var item in seaThings.Values)
        {
            item.OnPause();
        }
    }

    private void OnPlay()
    {
        isPlay = true;
        gouZi.OnPlay();
        foreach (var item in enemys.Values)
        {
            item.OnPlay();
        }
        foreach (var item in seaThings.Values)
        {
            item.OnPlay();
        }
    }

    private void OpenItemPanel()
    {
        // Ignored while a freeze runs.
        if (itemTime > 0)
        {
            return;
        }
        // The button is disabled until the slide finishes, so two tweens can't run against each
        // other.
        openItemBtn.interactable = false;
        // Toggles by position. Below 50 the panel slides to 450 and the arrow is reset; otherwise
        // it slides to 42 and the arrow turns 180 degrees around Y. For example, starting at 42
        // the panel goes to 450.
        if (itemPanel.anchoredPosition.x < 50)
        {
            itemPanel.DOAnchorPosX(450, 0.4f).OnComplete(() =>
            {
                openItemBtn.interactable = true;
                jianTou.localEulerAngles = new Vector3(0, 0, 0);
                jianTou.anchoredPosition = Vector2.zero;
            });
        }
        else
        {
            itemPanel.DOAnchorPosX(42f, 0.4f).OnComplete(() =>
            {
                openItemBtn.interactable = true;
                jianTou.localEulerAngles = new Vector3(0, 180, 0);
                jianTou.anchoredPosition = new Vector2(2.8f, 0);
            });
        }
    }

    private void CloseItemPanel()
    {

    }

    private void OpenGangGao()
    {
        isGuangGao = true;
        guangGao.gameObject.SetActive(false);
        isPlay = false;
        //广告
        isPlay = true;
    }

    private void AddTime()
    {
        // Adds the configured ADD_TIME to gameTime and redraws the label and bars with the same
        // 20-tick switch that UpdateTime uses.
        int time = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData((int)ConfigrueTable.ADD_TIME).configure);
        gameTime += time;
        shijian.text = gameTime > 999 ? "999" : gameTime.ToString();
        timeTiao.fillAmount = (float)gameTime / (float)gameMaxTime;
        timeTiaoErd.fillAmount = (float)gameTime / (float)gameMaxTime;
        if (gameTime <= 20)
        {
            timeTiao.gameObject.SetActive(false);
            timeTiaoErd.gameObject.SetActive(true);
        }
        else
        {
            timeTiao.gameObject.SetActive(true);
            timeTiaoErd.gameObject.SetActive(false);
        }
        // Above 10 the looping warning sound is stopped, since the countdown is out of that range
        // again.
        if (gameTime > 10)
        {
            SingleTonBase<AudioController>.Instance.SoundStopLoop(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(41).sound);
        }
    }


    //以下为为道具详细使用方法
    //1 剑到
    private void UseJIanDao()
    {
        // In the test scene the owned count is not checked.
        if (AquariumMainGame.Instance.JianDao < 1 && !isCeShi)
        {
            Utility.BtnShakePosition(itemBtn[0]);
            return;
        }
        // The count is spent only when SetFishFree returns true; otherwise the button shakes.
        if (gouZi.SetFishFree())
        {
            var temps1 = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(15);
            SingleTonBase<AudioController>.Instance.SoundPlay(temps1.sound, 1, false);
            var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(16);
            SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);
            if (!isCeShi)
            {
                AquariumMainGame.Instance.RequestMoneyChange((int)stoneType.剑到使用, -1, ShowItemInfo);
            }
        }
        else
        {
            Utility.BtnShakePosition(itemBtn[0]);
        }
    }
    //2 水箱
    private void UseShuiXiang()
    {
        // Outside the test scene, a missing item or a full set of boxes shakes the button and
        // returns. In the test scene it falls through to the box check below.
        if (AquariumMainGame.Instance.ShuiXiang < 1 || fishBoxInitNum >= fishBoxMaxNum)
        {
            if (!isCeShi)
            {
                Utility.BtnShakePosition(itemBtn[2]);
                return;
            }
        }
        if (fishBoxInitNum < fishBoxMaxNum)
        {
            // fishBoxInitNum is the index of the next closed box, so boxes open in fishBoxData
            // order.
            StageSeaDate.FishBox fishBox = seaDate.fishBoxData[fishBoxInitNum];
            var temps1 = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(15);
            SingleTonBase<AudioController>.Instance.SoundPlay(temps1.sound, 1, false);
            var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(17);
            SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);
            if (!isCeShi)
            {
                AquariumMainGame.Instance.RequestMoneyChange((int)stoneType.水箱使用, -1, ShowItemInfo);
            }

            GameObject go = Instantiate(effects[0], effectGrid);
            go.transform.position = itemBtn[2].transform.parent.position;
            var item = go.GetComponent<AutoDeleteEffect>();
            // fishBoxInitNum goes up at once, but the button stays disabled until the effect
            // reaches the box. The box and chain then fade from transparent to white over 0.8
            // seconds.
            itemBtn[2].interactable = false;
            fishBoxInitNum++;
            item.MovePos(fishBox.box.transform.position, 1, 0.5f, () =>
            {
                fishBox.box.gameObject.SetActive(true);
                fishBox.chain.gameObject.SetActive(true);
                fishBox.box.color = new Color(1, 1, 1, 0);
                fishBox.chain.color = new Color(1, 1, 1, 0);
                fishBox.box.DOColor(Color.white, 0.8f);
                fishBox.chain.DOColor(Color.white, 0.8f);
                itemBtn[2].interactable = true;
            });
        }
        else
        {
            Utility.BtnShakePosition(itemBtn[2]);
        }
    }
    //3 有时钟
    private void UseTime()
    {
        if (AquariumMainGame.Instance.YouTong < 1 && !isCeShi)
        {
            Utility.BtnShakePosition(itemBtn[1]);
            return;
        }
        // Adds the configured YOU_SHI to gameTime. Unlike UpdateTime, this can also hide the ad
        // button when time goes back above 20, unless the ad was already used.
        int time = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData((int)ConfigrueTable.YOU_SHI).configure);
        gameTime += time;
        shijian.text = gameTime > 999 ? "999" : gameTime.ToString();
        timeTiao.fillAmount = (float)gameTime / (float)gameMaxTime;
        timeTiaoErd.fillAmount = (float)gameTime / (float)gameMaxTime;
        if (!isGuangGao)
        {
            guangGao.gameObject.SetActive(gameTime <= 20);//显示广告２０秒以后
        }
        if (gameTime <= 20)
        {
            timeTiao.gameObject.SetActive(false);
            timeTiaoErd.gameObject.SetActive(true);
        }
        else
        {
            timeTiao.gameObject.SetActive(true);
            timeTiaoErd.gameObject.SetActive(false);
        }
        if (gameTime > 10)
        {
            SingleTonBase<AudioController>.Instance.SoundStopLoop(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(41).sound);
        }
        var temps1 = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(15);
        SingleTonBase<AudioController>.Instance.SoundPlay(temps1.sound, 1, false);

        var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(18);
        SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);

        if (!isCeShi)
        {
            AquariumMainGame.Instance.RequestMoneyChange((int)stoneType.有时时钟, -1, ShowItemInfo);
        }
        // Plays the effect at the timer label's parent.
        GameObject go = Instantiate(effects[1], effectGrid);
        go.transform.position = shijian.transform.parent.position;
        go.SetActive(true);
    }
    //4 妙准
    private void UseMiaoZhun()
    {
        // Evaluated as (no item and not test) or a freeze is running, so even in the test scene a
        // second freeze is refused.
        if (AquariumMainGame.Instance.FishStop < 1 && !isCeShi || itemTime > 0)
        {
            Utility.BtnShakePosition(itemBtn[3]);
            return;
        }
        // Only enemies and sea things are paused; the hook and the round countdown keep running.
        foreach (var item in enemys.Values)
        {
            item.OnPause();
        }
        foreach (var item in seaThings.Values)
        {
            item.OnPause();
        }
        itemStopGo.SetActive(true);
        itemEffect.SetActive(true);
        // Starts the freeze count at itemMaxTime and silences the music until ItemUpdateTime
        // restores it.
        itemTimer = new Timer(1);
        itemTimer.Elapsed = ItemUpdateTime;
        itemTime = itemMaxTime;
        itemStopTxt.text = itemTime.ToString();
        itemStop.fillAmount = 1;
        SingleTonBase<AudioController>.Instance.BGMStop();
        var temps1 = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(15);
        SingleTonBase<AudioController>.Instance.SoundPlay(temps1.sound, 1, false);
        var temps = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(20);
        SingleTonBase<AudioController>.Instance.SoundPlay(temps.sound, 1, false);
        if (!isCeShi)
        {
            AquariumMainGame.Instance.RequestMoneyChange((int)stoneType.加时使用, -1, ShowItemInfo);
        }
    }

    private void Update()
    {
        // On a click, converts the screen position into the local space of the hook's parent rect
        // using the UI camera.
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 temp = Input.mousePosition;

            Vector2 result = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(gouZi.GetParentRect(), temp, UIWindowManager.Instance.UICamera, out result);
        }
    }
}
