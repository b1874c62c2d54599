/*
 * Runs the UI for a timed shooting round. Init reloads shell and bomb counts from configuration
 * and the managers, rebuilds the compose rows, picks the advert reward type and plays the start
 * banner. OnFrieClick aims the turret at the click, hands the shot to FishGameManager and spends
 * one unit of the current gun type. ShowItemHud flies a caught item's icon to its counter.
 * ChangeGunType slides the two gun objects to swap them. The GameEnd coroutine waits for bullets
 * to clear, plays the finish banner and then either runs the shop sequence or closes the round.
 * noClickGo blocks input during each of these animations, and the fields fireType, isChange, isEnd
 * and freeNum are shared across these steps.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Init must run before any shot, because it sets the counts, fireType and fireGrid; Open only
/// shows the object and the background mask.
/// </summary>
public class FishGameUI : UIBaseView
{
    /// <summary>
    /// 炮弹数量
    /// </summary>
    int paoDanNum = 15;

    /// <summary>
    /// 炸弹数量
    /// </summary>
    int bombNum = 2;
    /// <summary>
    /// Shells added by AddFireNum when advertType is pao; Init overwrites it from configuration.
    /// </summary>
    int paoDanAddNum = 15;
    /// <summary>
    /// Bombs added by AddFireNum when advertType is bomb; the same number becomes freeNum.
    /// </summary>
    int bombAddNum = 1;

    [SerializeField]
    private Color paodanColor;

    /// <summary>
    /// Chooses which counter a shot spends and which gun object is shown; advertType also uses it
    /// to choose the reward.
    /// </summary>
    public enum GunType
    {
        bomb,
        pao,
    }
    [SerializeField]
    private int ceshiID;
    [SerializeField]
    private Button frieBtn;
    [SerializeField]
    private RectTransform paoZhuanGrid;
    [SerializeField]
    private RectTransform paoGrid;
    [SerializeField]
    private RectTransform paoTg;
    /// <summary>
    /// Muzzle whose screen position is sent as the shot origin; ChangeGunType switches it between
    /// paoFireGrid and bombFireGrid only after the swap animation ends.
    /// </summary>
    private RectTransform fireGrid;
    /// <summary>
    /// Parent of the turret pivot; clicks are converted into this rect's local space to place
    /// paoTg.
    /// </summary>
    private RectTransform fireRect;
    [SerializeField]
    private GameObject hudPre;
    [SerializeField]
    private RectTransform hudGrid;
    [SerializeField]
    private GameObject composePre;
    [SerializeField]
    private RectTransform composeGrid;
    [SerializeField]
    private GameObject surplusPre;
    [SerializeField]
    private RectTransform surplusGrid;
    [SerializeField]
    private Button bombBtn;
    [SerializeField]
    private Button paodanBtn;
    [SerializeField]
    private Text numStr;
    [SerializeField]
    private Text bombStr;
    [SerializeField]
    private Text paodanStr;
    [SerializeField]
    private Image paoIocn;
    [SerializeField]
    private RectTransform startGo;
    [SerializeField]
    private RectTransform finishGo;
    [SerializeField]
    private AnimationCurve scaleCurve;
    /// <summary>
    /// The two gun visuals; ChangeGunType slides the outgoing one to local y -170 and the incoming
    /// one back to y 0.
    /// </summary>
    private GameObject paoGo;
    private GameObject bombGo;
    /// <summary>
    /// Restarted on each shot of the matching type when not null.
    /// </summary>
    private DOTweenAnimation paoTween;
    private DOTweenAnimation bombTween;
    [SerializeField]
    private Sprite[] anniuSprites;
    private RectTransform paoFireGrid;
    private RectTransform bombFireGrid;
    [SerializeField]
    private GameObject tips;
    [SerializeField]
    private AnimationCurve tips_curve;
    [SerializeField]
    private Button advertBtn;
    [SerializeField]
    private Text advertStr;
    [SerializeField]
    private Image advertIocn;
    /// <summary>
    /// Input blocker shown during the start banner, gun swaps, the delayed swap back and the end
    /// sequence.
    /// </summary>
    [SerializeField]
    private GameObject noClickGo;
    [SerializeField]
    private GameObject shopGo;
    /// <summary>
    /// Shop slots; ShowShopAct puts at most one surplus item in each slot, in order.
    /// </summary>
    [SerializeField]
    private RectTransform[] shopGrid;
    [SerializeField]
    private Button shopBtn;
    [SerializeField]
    private RectTransform shopPos;

    /// <summary>
    /// Changes as soon as a switch starts, while fireGrid and FishGameManager.isBomb change only
    /// when the swap animation finishes.
    /// </summary>
    GunType fireType;
    /// <summary>
    /// Reward type rolled once per Init and applied by AddFireNum.
    /// </summary>
    GunType advertType;
    /// <summary>
    /// Looping fade on composeGrid's image; Init kills the old tween before making a new one, so
    /// loops never stack.
    /// </summary>
    Tween alpha;
    /// <summary>
    /// Compose counter labels keyed by item id, filled in Init; ShowItemHud's compose path indexes
    /// it directly, so the id must be one of ComposesMax's keys.
    /// </summary>
    private Dictionary<int, Text> composeTexts = new Dictionary<int, Text>();
    /// <summary>
    /// Surplus labels keyed by item id, created lazily by ShowItemHud; its Count gives the next
    /// free grid cell.
    /// </summary>
    private Dictionary<int, Text> surplusTexts = new Dictionary<int, Text>();


    private void Awake()
    {
        fireRect = paoZhuanGrid.parent.GetComponent<RectTransform>();
    }

    protected override void Start()
    {
        base.Start();

        // Start runs once per component, so these listeners are not added again when Init is
        // called for a later round.
        frieBtn.onClick.AddListener(OnFrieClick);
        bombBtn.onClick.AddListener(OnBombClick);
        paodanBtn.onClick.AddListener(OnPaoClick);
        advertBtn.onClick.AddListener(OnAdvertClick);
        shopBtn.onClick.AddListener(OnShopClick);
    }

    public override void Open()
    {
        gameObject.SetActive(true);
        UIWindowManager.Instance.OpenBgMask();
    }

    protected override void Close()
    {
        // The isEnd guard makes a repeated Close a no-op.
        StartCoroutine(GameEnd(0f));
    }

    /// <summary>
    /// Bomb shots still to be fired without RequestMoneyChange. It is set to bombAddNum by the bomb
    /// reward and goes down on every bomb shot, even below zero. With bombAddNum 1: freeNum 1,
    /// first shot free (freeNum 0), second shot charged (freeNum -1).
    /// </summary>
    int freeNum = 0;
    public void Init()
    {
        freeNum = 0;
        composeTexts.Clear();
        surplusTexts.Clear();
        noClickGo.SetActive(false);
        shopBtn.interactable = false;
        isChange = false;
        isEnd = false;

        fireType = GunType.pao;
        // int.Parse throws if these configuration strings are not whole numbers.
        paoDanNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(67).configure);
        paoDanAddNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(68).configure);
        bombAddNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(69).configure);
        // Bomb stock comes from the main game, so outside test mode every bomb shot that is not
        // free is charged through RequestMoneyChange.
        bombNum = AquariumMainGame.Instance.Bomb;

        // Test mode gives both counters ten million, so the round effectively never runs dry.
        if (SingleTonBase<FishGameManager>.Instance.isCeShi)
        {
            paoDanNum = bombNum = 10000000;
        }
        // InvariantCulture makes a decimal point parse the same on every locale. The roll picks
        // bomb when suiji <= fenshu: with fenshu 0.3, a roll of 0.25 gives bomb and 0.6 gives pao.
        var fenshu = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(70).configure, System.Globalization.CultureInfo.InvariantCulture);
        var suiji = Random.Range(0.0f, 1.0f);
        advertType = suiji <= fenshu ? GunType.bomb : GunType.pao;

        var composes = SingleTonBase<FishGameManager>.Instance.Composes;
        var composesMax = SingleTonBase<FishGameManager>.Instance.ComposesMax;
        var shipData = SingleTonBase<FishGameManager>.Instance.ShipData;

        // Clears rows left from the previous round before rebuilding them.
        Utility.DestoryAllChild(composeGrid);
        Utility.DestoryAllChild(surplusGrid);
        Utility.DestoryAllChild(paoGrid);

        // Same sprite and colour pair ChangeGunType sets for pao, because each round starts on the
        // shell gun.
        bombBtn.image.sprite = anniuSprites[0];
        paodanBtn.image.sprite = anniuSprites[3];
        paodanStr.color = paodanColor;
        bombStr.color = Color.white;

        fireGrid = paoFireGrid;

        // Row index; rows stack upward 79 units apart, at y -36, 43, 122 and so on.
        int i = 0;
        foreach (var item in composesMax)
        {
            var id = item.Key;
            var max = item.Value;
            var go = Instantiate(composePre, composeGrid);
            go.SetActive(true);
            go.GetComponent<RectTransform>().anchoredPosition = new Vector2(36, -36 + i * 79);
            var image = go.transform.Find("icon").GetComponent<Image>();
            var data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(id);
            image.sprite = Utility.LoadFromResource<Sprite>(data.icon);
            var text = go.transform.Find("text").GetComponent<Text>();
            composeTexts.Add(id, text);
            string zhi;
            // A full count shows in green with a plain max. Otherwise the text is cyan and the max
            // is wrapped in a white rich-text tag. Language entry 306 is a format taking the count
            // and the max.
            if (composes[id] == max)
            {
                text.color = new Color(168.0f / 255.0f, 247.0f / 255.0f, 29.0f / 255.0f, 1.0f);
                zhi = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(306), composes[id], max);
            }
            else
            {
                text.color = new Color(0.023f, 0.988f, 0.933f, 1.0f);
                zhi = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(306), composes[id], "<color=white>" + max + "</color>");
            }
            text.text = zhi;
            i++;
        }

        // Below exhibition 3, tips show and composeGrid's image pulses between alpha 1 and 0.5
        // each second along tips_curve.
        if (AquariumMainGame.Instance.CurExhibitionInfo.ExhibitionId < 3)
        {
            tips.gameObject.SetActive(true);
            var image = composeGrid.GetComponent<Image>();
            image.enabled = true;
            image.color = Color.white;
            if (alpha != null)
            {
                alpha.Kill();
            }
            alpha = image.DOFade(0.5f, 1).SetEase(tips_curve).SetLoops(int.MaxValue);
        }
        else
        {
            tips.gameObject.SetActive(false);
            composeGrid.GetComponent<Image>().enabled = false;
            if (alpha != null)
            {
                alpha.Kill();
                alpha = null;
            }
        }

        // Exhibition 1 gets no advert button; this also lets OnFrieClick end the round as soon as
        // both counters reach zero.
        advertBtn.gameObject.SetActive(SingleTonBase<FishGameManager>.Instance.GetExhibitionData.id != 1);

        ShowFireData();

        // The start banner grows from 0 to 1 over 2 s along scaleCurve, and input stays blocked
        // until it completes.
        startGo.localScale = Vector3.zero;
        finishGo.localScale = Vector3.zero;
        startGo.parent.gameObject.SetActive(true);
        finishGo.parent.gameObject.SetActive(false);
        noClickGo.SetActive(true);
        startGo.DOScale(Vector3.one, 2).SetEase(scaleCurve).OnComplete(() =>
        {
            noClickGo.SetActive(false);
            startGo.parent.gameObject.SetActive(false);
        });

        SingleTonBase<AudioController>.Instance.RePlayBGM(
                DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound, 1f, true);

        Open();
    }

    /// <summary>
    /// Places an icon at the hit point in hudGrid's local space and moves it in world space to its
    /// counter over 1 s. The counter text is updated only on arrival, reading the managers' counts
    /// at that moment, and then the icon is destroyed.
    /// </summary>
    public void ShowItemHud(Vector2 screenPos, ItemData item, bool compose)
    {
        var composes = SingleTonBase<FishGameManager>.Instance.Composes;
        var composesMax = SingleTonBase<FishGameManager>.Instance.ComposesMax;
        var surplus = SingleTonBase<FishGameManager>.Instance.Surplus;

        Vector2 pos = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(hudGrid, screenPos, UIWindowManager.Instance.UICamera, out pos);
        var go = Instantiate(hudPre, hudGrid);
        go.name = item.id.ToString();
        go.SetActive(true);
        go.GetComponent<RectTransform>().anchoredPosition = pos;
        var image = go.transform.Find("icon").GetComponent<Image>();
        var data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(item.id);
        image.sprite = Utility.LoadFromResource<Sprite>(data.icon);

        if (compose)
        {
            var targetPos = composeTexts[item.id].transform.parent.position;
            go.transform.DOMove(targetPos, 1).SetEase(Ease.Linear).OnComplete(
                () =>
                {
                    string zhi;
                    if (composes[item.id] == composesMax[item.id])
                    {
                        composeTexts[item.id].color = new Color(168.0f / 255.0f, 247.0f / 255.0f, 29.0f / 255.0f, 1.0f);
                        zhi = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(306), composes[item.id], composesMax[item.id]);
                    }
                    else
                    {
                        composeTexts[item.id].color = new Color(0.023f, 0.988f, 0.933f, 1.0f);
                        zhi = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(306), composes[item.id], "<color=white>" + composesMax[item.id] + "</color>");
                    }

                    composeTexts[item.id].text = zhi;
                    DestroyImmediate(go);
                });
        }
        else
        {
            // An existing surplus entry only needs its number refreshed when the icon lands.
            if (surplusTexts.ContainsKey(item.id) == true)
            {
                var targetPos = surplusTexts[item.id].transform.parent.position;
                go.transform.DOMove(targetPos, 1).SetEase(Ease.Linear).OnComplete(
                    () =>
                    {
                        surplusTexts[item.id].text = surplus[item.id].ToString();
                        DestroyImmediate(go);
                    });
            }
            else
            {
                // New cells fill a six-column grid with 70-unit spacing; for n = 7 the cell is
                // column 1, row 1, at (102.5, -102.5). The cell stays hidden until the flying icon
                // reaches it.
                int n = surplusTexts.Count;
                var gop = Instantiate(surplusPre, surplusGrid);
                gop.SetActive(false);
                gop.GetComponent<RectTransform>().anchoredPosition = new Vector2(32.5f + (n % 6) * 70, -32.5f - (n / 6) * 70);
                var image1 = gop.transform.Find("icon").GetComponent<Image>();
                data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(item.id);
                image1.sprite = Utility.LoadFromResource<Sprite>(data.icon);
                var text = gop.transform.Find("text").GetComponent<Text>();
                surplusTexts.Add(item.id, text);

                var targetPos = surplusTexts[item.id].transform.parent.position;
                go.transform.DOMove(targetPos, 1).SetEase(Ease.Linear).OnComplete(
                    () =>
                    {
                        gop.SetActive(true);
                        surplusTexts[item.id].text = surplus[item.id].ToString();
                        DestroyImmediate(go);
                    });
            }
        }
    }

    private void OnFrieClick()
    {
        // The click handler acts only in the frame the left mouse button is released, and it aims
        // with the mouse position.
        if (Input.GetMouseButtonUp(0))
        {
            int count = fireType == GunType.bomb ? bombNum : paoDanNum;

            Vector2 clickPos = Input.mousePosition;
            Vector2 pos = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(fireRect, clickPos, UIWindowManager.Instance.UICamera, out pos);
            paoTg.anchoredPosition = pos;
            // World-space direction from the pivot to the target with z dropped; rotating up onto
            // it points the turret's up axis at the click. Aiming happens even when the gun is
            // empty.
            Vector3 tempForward = new Vector3(paoTg.position.x - paoZhuanGrid.position.x, paoTg.position.y - paoZhuanGrid.position.y, 0);
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, tempForward);
            paoZhuanGrid.rotation = rotation;

            if (count > 0)
            {
                // FishGameManager receives both ends of the shot as screen points.
                Vector2 fireScreenPos = RectTransformUtility.WorldToScreenPoint(UIWindowManager.Instance.UICamera, fireGrid.position);
                Vector2 clickScreenPos = RectTransformUtility.WorldToScreenPoint(UIWindowManager.Instance.UICamera, paoTg.position);
                SingleTonBase<FishGameManager>.Instance.OnFire(fireScreenPos, clickScreenPos);

                switch (fireType)
                {
                    case GunType.bomb:
                        if (bombTween != null)
                        {
                            bombTween.DORestart();
                        }
                        bombNum--;

                        // Charged only outside test mode once the free bombs are used up.
                        if (!SingleTonBase<FishGameManager>.Instance.isCeShi && freeNum <= 0)
                        {
                            AquariumMainGame.Instance.RequestMoneyChange(107, -1, null);
                        }
                        freeNum--;
                        break;
                    case GunType.pao:
                        if (paoTween != null)
                        {
                            paoTween.DORestart();
                        }
                        paoDanNum--;
                        break;
                }

                // isChange is set only when the bomb reward switched guns, so after that first
                // bomb shot the gun returns to shells after 0.4 s.
                if (isChange == true)
                {
                    StartCoroutine(WaitChangeGunType());
                    isChange = false;
                }

                ShowFireData();

                // While the advert button is still visible, running out of both counters does not
                // end the round.
                if (advertBtn.gameObject.activeSelf == false && paoDanNum <= 0 && bombNum <= 0)
                {
                    StartCoroutine(GameEnd(1.5f));
                }
            }
            else
            {
                switch (fireType)
                {
                    case GunType.bomb:

                        SingleTonBase<MessageShow>.Instance.ShowMessage(317);
                        break;
                    case GunType.pao:
                        SingleTonBase<MessageShow>.Instance.ShowMessage(316);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// True while a reward-triggered bomb switch waits to return to shells; the bomb and shell
    /// buttons ignore clicks during it.
    /// </summary>
    bool isChange = false;

    /// <summary>
    /// Blocks input, waits 0.4 s, then swaps back to the shell gun.
    /// </summary>
    private IEnumerator WaitChangeGunType()
    {
        noClickGo.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        fireType = GunType.pao;
        ChangeGunType();
    }

    /// <summary>
    /// Reset by Init, so GameEnd's sequence runs once per round.
    /// </summary>
    bool isEnd = false;

    /// <summary>
    /// Polls each frame until FishGameManager reports no live bullets, pauses it and waits the
    /// given delay. Then it plays the finish banner and, on completion, goes to the shop sequence
    /// if any surplus item exists or closes directly.
    /// </summary>
    private IEnumerator GameEnd(float wait)
    {
        if (isEnd == false)
        {
            isEnd = true;

            noClickGo.SetActive(true);
            while (SingleTonBase<FishGameManager>.Instance.GetBulletCount() > 0)
            {
                yield return null;
            }

            SingleTonBase<FishGameManager>.Instance.OnPause();

            yield return new WaitForSeconds(wait);

            SingleTonBase<AudioController>.Instance.SoundAllStop();
            finishGo.parent.gameObject.SetActive(true);
            finishGo.gameObject.SetActive(true);

            finishGo.DOScale(Vector3.one, 2).SetEase(scaleCurve).OnComplete(
                () =>
                {
                    finishGo.gameObject.SetActive(false);
                    if (surplusGrid.childCount > 0)
                    {
                        StartCoroutine(ShowShopAct());
                    }
                    else
                    {
                        GameEnd();
                    }
                    
                });


            // These calls and UnloadUnusedAssets run right after the banner tween starts, not
            // after it finishes.
            SingleTonBase<AudioController>.Instance.BGMReplay();
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(9).sound);

            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Reparenting the first child of surplusGrid removes it from that grid, so each pass takes the
    /// next item. The parent setter keeps world position, so each item slides from where it was to
    /// its slot centre, staggered 0.1 s per slot, and is resized to 100 by 100 when it lands.
    /// </summary>
    private IEnumerator ShowShopAct()
    {
        int count = surplusGrid.childCount;

        shopGo.SetActive(true);

        for (int i = 0; i < shopGrid.Length; i++)
        {
            if (surplusGrid.childCount > 0)
            {
                var tr = surplusGrid.GetChild(0);
                tr.parent = shopGrid[i];
                var rect = tr.GetComponent<RectTransform>();
                tr.DOLocalMove(Vector3.zero, 0.2f).SetEase(Ease.Linear).SetDelay(0.1f * i).OnComplete(
                    () =>
                    {
                        rect.sizeDelta = new Vector2(100, 100);
                    });

                shopGrid[i].gameObject.SetActive(true);
            }
            else
            {
                shopGrid[i].gameObject.SetActive(false);
            }
        }

        // One sound per surplus item at 0.1 s spacing, counted before the move, so items left over
        // for lack of slots are counted too.
        for (int i = 0; i < count; i++)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(58).sound);
            yield return new WaitForSeconds(0.1f);
        }

        yield return new WaitForSeconds(0.4f);

        // Every slotted item moves to shopPos while shrinking to 0 over 0.6 s, then is destroyed.
        for (int i = 0; i < shopGrid.Length; i++)
        {
            if (shopGrid[i].childCount > 0)
            {
                var tr = shopGrid[i].GetChild(0);
                tr.DOMove(shopPos.position, 0.6f).SetEase(Ease.Linear);
                tr.DOScale(0, 0.6f).SetEase(Ease.Linear).OnComplete(
                () =>
                {
                    Destroy(tr.gameObject);
                });
            }
        }

        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(59).sound);

        yield return new WaitForSeconds(0.6f);

        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(56).sound);
        // Input is unblocked and the shop button enabled; without a press, the round closes itself
        // after 3 s.
        noClickGo.SetActive(false);
        shopBtn.interactable = true;
        yield return new WaitForSeconds(3);

        OnShopClick();
    }

    private void OnShopClick()
    {
        GameEnd();
    }

    /// <summary>
    /// Closes the round: clears all three grids, tells FishGameManager to end and calls OpenBgMask
    /// as Open does. StopAllCoroutines halts ShowShopAct too, so its delayed OnShopClick cannot run
    /// a second time.
    /// </summary>
    private void GameEnd()
    {
        shopGo.SetActive(false);
        finishGo.gameObject.SetActive(false);
        gameObject.SetActive(false);
        Utility.DestoryAllChild(composeGrid);
        Utility.DestoryAllChild(surplusGrid);
        Utility.DestoryAllChild(paoGrid);
        SingleTonBase<FishGameManager>.Instance.GameEnd();
        gameObject.SetActive(false);
        UIWindowManager.Instance.OpenBgMask();
        StopAllCoroutines();
    }

    private void OnBombClick()
    {
        // Ignored when bombs are already selected or a reward-triggered switch is pending.
        if (fireType != GunType.bomb && isChange == false)
        {
            fireType = GunType.bomb;
            ChangeGunType();
        }
    }

    private void OnPaoClick()
    {
        if (fireType != GunType.pao && isChange == false)
        {
            fireType = GunType.pao;
            ChangeGunType();
        }
    }

    private void OnAdvertClick()
    {
        // Hiding the button removes the advert option for the rest of the round. In test mode the
        // reward is granted at once; otherwise this method only pauses FishGameManager.
        advertBtn.gameObject.SetActive(false);
        if (SingleTonBase<FishGameManager>.Instance.isCeShi)
        {
            AddFireNum();
        }
        else
        {
            SingleTonBase<FishGameManager>.Instance.OnPause();
        }
    }

    /// <summary>
    /// A bomb reward adds bombAddNum and makes that many bomb shots free. If shells were selected,
    /// it switches to bombs and sets isChange so the gun returns after one shot. Example: bombNum 0
    /// and bombAddNum 1 give bombNum 1 and freeNum 1.
    /// </summary>
    private void AddFireNum()
    {
        switch (advertType)
        {
            case GunType.bomb:
                bombNum += bombAddNum;
                freeNum = bombAddNum;
                ShowFireData();
                isChange = false;
                if (fireType != GunType.bomb)
                {
                    fireType = GunType.bomb;
                    isChange = true;
                    ChangeGunType();
                }
                break;
            case GunType.pao:
                paoDanNum += paoDanAddNum;
                ShowFireData();
                break;
        }
    }

    /// <summary>
    /// numStr mirrors the selected gun's count, while both button labels always show their own
    /// counts.
    /// </summary>
    private void ShowFireData()
    {
        switch (fireType)
        {
            case GunType.bomb:
                numStr.text = bombNum.ToString();
                break;
            case GunType.pao:
                numStr.text = paoDanNum.ToString();
                break;
        }

        bombStr.text = bombNum.ToString();
        paodanStr.text = paoDanNum.ToString();
    }

    /// <summary>
    /// Resets the turret angle and blocks input. It then slides the current gun down 170 units in
    /// 0.8 s, swaps objects and slides the new gun up in 0.8 s. Button visuals change at once, but
    /// fireGrid, isBomb and the unblocking happen only after the roughly 1.6 s swap.
    /// </summary>
    void ChangeGunType()
    {
        noClickGo.SetActive(true);
        paoZhuanGrid.eulerAngles = Vector3.zero;
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(51).sound);

        switch (fireType)
        {
            case GunType.bomb:
                paoGo.transform.DOLocalMoveY(-170, 0.8f).SetEase(Ease.Linear).OnComplete(
                    () =>
                    {
                        paoGo.SetActive(false);
                        bombGo.SetActive(true);
                        bombGo.transform.DOLocalMoveY(0, 0.8f).SetEase(Ease.Linear).OnComplete(
                            () =>
                            {
                                noClickGo.SetActive(false);
                                fireGrid = bombFireGrid;
                                SingleTonBase<FishGameManager>.Instance.isBomb = true;
                                ShowFireData();
                            });
                    });

                // Sprites 2 and 1 mark bombs as selected, against 0 and 3 for shells; the
                // highlight colour moves to bombStr.
                bombBtn.image.sprite = anniuSprites[2];
                paodanBtn.image.sprite = anniuSprites[1];
                paodanStr.color = Color.white;
                bombStr.color = paodanColor;
                // The main count panel is hidden while bombs are selected and shown again only
                // when a swap back to shells finishes.
                numStr.transform.parent.gameObject.SetActive(false);
                break;
            case GunType.pao:
                bombGo.transform.DOLocalMoveY(-170, 0.8f).SetEase(Ease.Linear).OnComplete(
                     () =>
                     {
                         bombGo.SetActive(false);
                         paoGo.SetActive(true);
                         paoGo.transform.DOLocalMoveY(0, 0.8f).SetEase(Ease.Linear).OnComplete(
                             () =>
                             {
                                 numStr.transform.parent.gameObject.SetActive(true);
                                 noClickGo.SetActive(false);
                                 fireGrid = paoFireGrid;
                                 SingleTonBase<FishGameManager>.Instance.isBomb = false;
                                 ShowFireData();
                             });
                     });

                bombBtn.image.sprite = anniuSprites[0];
                paodanBtn.image.sprite = anniuSprites[3];
                paodanStr.color = paodanColor;
                bombStr.color = Color.white;

                break;
        }
    }

    void Update()
    {

    }
}
