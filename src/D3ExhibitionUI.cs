/*
 * Runs the exhibition panel for one D3Exhibition. Opening it sets the jinduTu and meiLi bars, pops
 * the ui2Off markers in over the scene, builds one D3TgFish row per compose entry and shows
 * decoration counts. The bag and shop sub-panels hide exhibitionGo while they are open, and
 * closing the shop replays the count animation. Every method reads the exhibition field, so
 * OpenExhibitionUI or FishingEndOpenExhibitionUI must run first, and Close clears it. The
 * fishing-end path also runs the count animation on its own, then closes and hands control to the
 * caller's callback.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class D3ExhibitionUI : UIBaseView
{
    [SerializeField] private Button closeBtn2;              //关闭按鈕
    [SerializeField] private D3BagUI bagUI;
    [SerializeField] private D3ShopUI shopUI;
    [SerializeField] private GameObject tgFishPre;
    [SerializeField] private Transform tgFishGrid;
    [SerializeField] private GameObject exhibitionGo;
    [SerializeField] private GameObject exhibitionIninGo;
    [SerializeField] private GameObject buyGo;
    [SerializeField] private RectTransform buyTips;
    [SerializeField] private Text buyPrice;
    [SerializeField] private Button buyBtn;
    [SerializeField] private Text[] decorate;
    [SerializeField] private Text jinduTxt;
    [SerializeField] private Image jinduTu;
    [SerializeField] private GameObject jinduEffect;
    [SerializeField] private Text meiLiTxt;
    [SerializeField] private Image meiLiTu;
    [SerializeField] private GameObject meiLiEffect;
    [SerializeField] private Button bagBtn;
    [SerializeField] private Button shopBtn;
    [SerializeField] private GameObject shopRedpoint;
    [SerializeField] private Button buyuBtn;
    [SerializeField] private Text buyuPrice;
    [SerializeField] protected Button bagCloseBtn;
    [SerializeField] protected Button bagCloseBtn2;
    [SerializeField] protected Button shopCloseBtn;
    [SerializeField] protected GameObject lockGo;

    [SerializeField] protected RectTransform[] ui1Off;
    [SerializeField] protected RectTransform[] ui2Off;
    [SerializeField] protected RectTransform[] ui3Off;


    private Vector3[] ui1Pos = new Vector3[] { new Vector3(-149, -247.4979f, 1), new Vector3(304, -247.4979f, 1) };
    /// <summary>
    /// Used instead of scene anchors when ExhibitionId is 6: x and y become the anchoredPosition
    /// and z the target scale, so ui2Off can have at most five entries in that case.
    /// </summary>
    private Vector3[] ui2Pos = new Vector3[] { new Vector3(-539.8284f, -247.4979f, 1f), new Vector3(-388.6285f, -247.4979f, 1f),new Vector3(-4.328613f, -247.4979f, 1f),
        new Vector3(223.3715f, -231.2979f, 0.8f), new Vector3(474, -282, 0.9f) };
    /// <summary>
    /// Same layout for ui3Off, read by OnBagClick; two entries, both scaled to 0.8.
    /// </summary>
    private Vector3[] ui3Pos = new Vector3[] { new Vector3(-240.1540f, -247.4979f, 0.8f), new Vector3(302.5461f, -247.4979f, 0.8f) };

    /// <summary>
    /// Rows built by ShowTgFishData; the count animations visit them in order.
    /// </summary>
    private List<D3TgFish> d3TgFishs = new List<D3TgFish>();
    private D3Exhibition exhibition;
    /// <summary>
    /// Reset to 0 on every open and close; the meiLi bar fills to charm / charmValueMax.
    /// </summary>
    private int charm = 0;
    /// <summary>
    /// True when the canvas scaler matches width (matchWidthOrHeight 0); it selects the
    /// Ui43_2/Ui43_3 anchor sets over Ui2/Ui3.
    /// </summary>
    private bool isPaid = false;
    /// <summary>
    /// Set only by FishingEndOpenExhibitionUI; the count animation invokes it once, after closing,
    /// and then clears it.
    /// </summary>
    private Action fishingEnd;
    /// <summary>
    /// While true, the pop-in in ShowData leaves lockGo active so the automatic count animation
    /// cannot be interrupted.
    /// </summary>
    private bool isfishingEnd = false;

    protected override void Start()
    {
        base.Start();
        closeBtn2.AddListener(Close);
        buyBtn.AddListener(OnBuyClick);
        bagBtn.AddListener(OnBagClick);
        shopBtn.AddListener(OnShopClick);
        buyuBtn.AddListener(OnBuyuClick);
        shopCloseBtn.AddListener(OnShopCloseClick);
        bagCloseBtn.AddListener(OnBagCloseClick);
        bagCloseBtn2.AddListener(OnBagCloseClick);
    }

    /// <summary>
    /// Does nothing; the panel is filled by OpenExhibitionUI or FishingEndOpenExhibitionUI instead.
    /// </summary>
    public override void Open()
    {
    }

    /// <summary>
    /// The callback is ignored; closing always goes through Close.
    /// </summary>
    public override void CloseUI(Action callback = null)
    {
        Close();
    }

    /// <summary>
    /// Undoes what ShowData set up: effects and panel hidden, camera lock released, extra item
    /// backgrounds and background mask hidden, fish book requested. exhibition is still needed for
    /// ShowExtraItemBg, so it is cleared last; afterwards IsShowExhibition returns false.
    /// </summary>
    protected override void Close()
    {
        jinduEffect.SetActive(false);
        meiLiEffect.SetActive(false);
        gameObject.SetActive(false);
        CameraMove.Instance.LockUIed = false;
        exhibition.ShowExtraItemBg(false);
        UIWindowManager.Instance.CloseBgMask();
        AquariumMainGame.Instance.RequestFishBook(null);
        exhibition = null;
        charm = 0;
    }


    /// <summary>
    /// Same teardown as Close except that the background mask stays open; it runs just before the
    /// fishing-end callback.
    /// </summary>
    private void CloseWhenAddFish()
    {
        jinduEffect.SetActive(false);
        meiLiEffect.SetActive(false);
        gameObject.SetActive(false);
        CameraMove.Instance.LockUIed = false;
        exhibition.ShowExtraItemBg(false);
        AquariumMainGame.Instance.RequestFishBook(null);
        exhibition = null;
        charm = 0;
    }

    /// <summary>
    /// Handlers are attached only while the panel is active, so exhibition and gold updates are not
    /// handled while it is hidden.
    /// </summary>
    private void OnEnable()
    {
        AquariumMainGame.Instance.OnExhibitionChanged += ShowExhibitionData;
        AquariumMainGame.Instance.OnGoldChange += OnGoldChange;
    }

    /// <summary>
    /// Removes both handlers so the game singleton keeps no delegates to a hidden panel.
    /// </summary>
    private void OnDisable()
    {
        AquariumMainGame.Instance.OnExhibitionChanged -= ShowExhibitionData;
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChange;
    }

    /// <summary>
    /// Resets charm and the fishing-end state so an earlier fishing-end session cannot carry into
    /// this one, picks the anchor set from the canvas match, then builds the panel.
    /// </summary>
    public void OpenExhibitionUI(D3Exhibition data)
    {
        charm = 0;
        exhibition = data;
        isfishingEnd = false;
        fishingEnd = null;
        isPaid = UIWindowManager.Instance.UICanvasScaler.matchWidthOrHeight == 0;
        ShowData();
    }

    /// <summary>
    /// Lights shopRedpoint if any compose item is below its target count and its buyPrice is
    /// strictly below current gold, returning at the first match. With gold 100, an item priced 100
    /// does not light it. If every target is met, the point stays hidden.
    /// </summary>
    public void CheckRedPoint(D3Exhibition data)
    {
        D3Exhibition tdata = data;
        shopRedpoint.SetActive(false);
        for (int n = 0; n < tdata.ExhibitionData.compose.Length; n++)
        {
            int sn = tdata.ExhibitionData.compose[n].sn;
            int curnum = tdata.GetExhibitionItemNum(sn);
            int maxnum = tdata.ExhibitionData.compose[n].value;
            FishItemData vo = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(sn);
            if (curnum < maxnum && vo.buyPrice < AquariumMainGame.Instance.Gold)
            {
                shopRedpoint.SetActive(true);
                return;
            }
        }
    }

    /// <summary>
    /// Needs exhibition to be set already; the count animation reads it throughout.
    /// </summary>
    public void RefreshExhibitionUI()
    {
        StartCoroutine(AddItemShow());
    }


    /// <summary>
    /// Run when the shop closes. It matches AddItemShow step for step, except that it calls
    /// UIWindowManager.Instance.Open() at the end, after the Lock taken at its start.
    /// </summary>
    private IEnumerator AddItemShow1()
    {
        int itemNum = 0;
        float speed = 0;
        float waitTime = 0;


        lockGo.SetActive(true);
        UIWindowManager.Instance.Lock();
        // lockGo and the window manager lock block input for the whole sequence, including this
        // first 0.5s pause.
        yield return new WaitForSeconds(0.5f);
        // 飞
        for (int i = 0; i < d3TgFishs.Count; i++)
        {
            // 计算速度。
            itemNum = exhibition.GetExhibitionItemNum(d3TgFishs[i].fishItemData.id);
            // AddNumTo moves the row toward the stored count and returns a duration; the loop
            // waits that long per row, so rows animate one after another, and a value of 0 or less
            // skips the wait.
            speed = d3TgFishs[i].AddNumTo(itemNum, exhibition);
            waitTime += speed;

            if (speed > 0)
            {
                yield return new WaitForSeconds(speed);
            }
        }

        // Bars, text, effects and sounds update only if at least one row returned a positive
        // duration; otherwise the sequence just waits and unlocks.
        if (waitTime > 0)
        {
            yield return new WaitForSeconds(0.2f);
            // 进度显示与特效
            float progress = exhibition.GetProgress();

            // The sound plays after the bar tween ends, and only when progress has reached 1.
            jinduTu.DOFillAmount(progress, 0.5f).OnComplete(() =>
            {
                if (progress >= 1)
                {
                    SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(210).sound);
                }
            });

            // Exact comparison: buyTips shrinks and hides only at progress exactly 1; ShowData
            // restores its scale on the next open.
            if (progress == 1)
            {
                buyTips.DOScale(0, 0.4f).OnComplete(() =>
                    {
                        buyTips.gameObject.SetActive(false);
                    });
            }
            // Truncates, so a progress of 0.995 shows 99%.
            jinduTxt.text = ((int)(progress * 100)).ToString() + "%";
            jinduEffect.SetActive(true);

            // 魅力值
            int max = exhibition.ExhibitionData.charmValueMax;
            meiLiTu.DOFillAmount((float)charm / (float)max, 0.5f);
            meiLiTxt.text = charm.ToString();
            meiLiEffect.SetActive(true);

            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(28).sound);
            yield return new WaitForSeconds(0.5f);
            SingleTonBase<GuideManager>.Instance.CheckGuide();
        }

        yield return new WaitForSeconds(0.5f);
        UIWindowManager.Instance.Open();
        lockGo.SetActive(false);
        jinduEffect.SetActive(false);
        meiLiEffect.SetActive(false);
        if (fishingEnd != null)
        {
            lockGo.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            CloseWhenAddFish();
            UIWindowManager.Instance.Lock();
            fishingEnd();
            fishingEnd = null;
        }
    }

    /// <summary>
    /// Counts each row up to the exhibition's stored item number, then refreshes the bars.
    /// RefreshExhibitionUI and the fishing-end path use it, and unlike AddItemShow1 it does not
    /// call UIWindowManager.Instance.Open() at the end.
    /// </summary>
    private IEnumerator AddItemShow()
    {
        int itemNum = 0;
        float speed = 0;
        float waitTime = 0;


        lockGo.SetActive(true);
        UIWindowManager.Instance.Lock();
        yield return new WaitForSeconds(0.5f);
        // 飞
        for (int i = 0; i < d3TgFishs.Count; i++)
        {
            // 计算速度。
            itemNum = exhibition.GetExhibitionItemNum(d3TgFishs[i].fishItemData.id);
            speed = d3TgFishs[i].AddNumTo(itemNum, exhibition);
            waitTime += speed;

            if (speed > 0)
            {
                yield return new WaitForSeconds(speed);
            }
        }

        if (waitTime > 0)
        {
            yield return new WaitForSeconds(0.2f);
            // 进度显示与特效
            float progress = exhibition.GetProgress();

            jinduTu.DOFillAmount(progress, 0.5f).OnComplete(()=> {
                if (progress >= 1)
                {
                    SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(210).sound);
                }
            });

            if (progress == 1)
            {
                buyTips.DOScale(0, 0.4f).OnComplete(()=> {
                    buyTips.gameObject.SetActive(false);
                });
            }
            jinduTxt.text = ((int)(progress * 100)).ToString() + "%";
            jinduEffect.SetActive(true);

            // 魅力值
            int max = exhibition.ExhibitionData.charmValueMax;
            meiLiTu.DOFillAmount((float)charm / (float)max, 0.5f);
            meiLiTxt.text = charm.ToString();
            meiLiEffect.SetActive(true);

            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(28).sound);
            yield return new WaitForSeconds(0.5f);
            SingleTonBase<GuideManager>.Instance.CheckGuide();
        }

        yield return new WaitForSeconds(0.5f);
        lockGo.SetActive(false);
        jinduEffect.SetActive(false);
        meiLiEffect.SetActive(false);
        // In the fishing-end flow, after a 0.2s pause the panel closes without touching the
        // background mask, the window manager is locked again and the callback runs; clearing
        // fishingEnd keeps it from firing twice.
        if (fishingEnd != null)
        {
            lockGo.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            CloseWhenAddFish();
            UIWindowManager.Instance.Lock();
            fishingEnd();
            fishingEnd = null;
        }
    }

    /// <summary>
    /// Stores the callback, sets isfishingEnd so lockGo stays on, builds the panel and starts
    /// AddItemShow at once; fdata is not read. The coroutine's first 0.5s pause overlaps the
    /// pop-in, whose last marker ends at 0.1×(n−1)+0.3s, e.g. 0.7s for five markers.
    /// </summary>
    public void FishingEndOpenExhibitionUI(D3Exhibition data, FishingData fdata, Action back)
    {
        charm = 0;
        exhibition = data;
        fishingEnd = back;
        isfishingEnd = true;
        isPaid = UIWindowManager.Instance.UICanvasScaler.matchWidthOrHeight == 0;
        ShowData();
        RefreshExhibitionUI();
    }

    /// <summary>
    /// Builds the whole panel from exhibition, which must be set. It locks the camera unless the id
    /// is 6, hides the sub-panels, sets the bars without animation and pops in the markers. It then
    /// refreshes the price, red point, decorations and rows.
    /// </summary>
    private void ShowData()
    {
        if (exhibition.ExhibitionId != 6)
        {
            CameraMove.Instance.LockUIed = true;
        }
        bagUI.MyGo.SetActive(false);
        shopUI.MyGo.SetActive(false);
        gameObject.SetActive(true);
        exhibitionGo.SetActive(true);

        float progress = exhibition.GetProgress();
        jinduTu.fillAmount = progress;
        jinduTxt.text = ((int)(progress * 100)).ToString() + "%";
        int max = exhibition.ExhibitionData.charmValueMax;
        meiLiTu.fillAmount = (float)charm / (float)max;
        meiLiTxt.text = charm.ToString();

        float tscale = 0;
        Vector2 pos = Vector2.zero;
        Vector3 rectPos = Vector3.zero;
        //展览UI
        lockGo.SetActive(true);
        for (int i = 0; i < ui2Off.Length; i++)
        {
            // Copied so each tween callback sees its own index, not the loop variable's final
            // value.
            int index = i;
            if (exhibition.ExhibitionId == 6)
            {
                // Id 6 uses the fixed ui2Pos table. Other exhibitions take the world position of
                // their scene anchor, converted by Utility.GetUIrectPos, and use the anchor's
                // localPosition.z as the scale.
                pos = ui2Pos[i];
                tscale = ui2Pos[i].z;
            }
            else
            {
                if (isPaid)
                {
                    rectPos = exhibition.Ui43_2[i].position;
                    tscale = exhibition.Ui43_2[i].localPosition.z;
                }
                else
                {
                    rectPos = exhibition.Ui2[i].position;
                    tscale = exhibition.Ui2[i].localPosition.z;
                }
                pos = Utility.GetUIrectPos(rectPos);
            }

            ui2Off[i].anchoredPosition = pos;
            ui2Off[i].localScale = Vector3.zero;
            // Markers start at scale 0 and grow in with staggered starts: marker i begins at 0.1×i
            // seconds.
            ui2Off[i].DOScale(tscale, 0.3f).SetEase(curve).SetDelay(0.1f * i).OnStart(() => {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound);
            }).OnComplete(()=>{
                // Only the last marker's completion releases lockGo (outside the fishing-end flow)
                // and triggers the guide check.
                if (index == ui2Off.Length - 1)
                {
                    if (!isfishingEnd)
                    {
                        lockGo.SetActive(false);
                    }
                    SingleTonBase<GuideManager>.Instance.CheckGuide();
                }
            });
        }

        int buyUmax = AquariumMainGame.Instance.GetCatchPrice;
        buyuPrice.text = buyUmax.ToString();
        // White when gold covers the price, red otherwise; an exact match counts as enough.
        buyuPrice.color = AquariumMainGame.Instance.Gold >= buyUmax ? Color.white : Constant.redText;
        exhibitionIninGo.SetActive(true);
        CheckRedPoint(exhibition);
        buyGo.SetActive(false);
        // Reset because the count animation may have shrunk buyTips to 0; it is shown only while
        // progress is not 1.
        buyTips.localScale = Vector3.one;
        buyTips.gameObject.SetActive(progress != 1);
        ShowExhibitionData();
        ShowTgFishData();
        exhibition.ShowExtraItemBg(true);
    }

    private void ShowTgFishData()
    {
        // Rows are rebuilt from scratch on every open.
        d3TgFishs.Clear();
        tgFishGrid.DestoryAllChild();
        for (int n = 0; n < exhibition.ExhibitionData.compose.Length; n++)
        {
            int index = n;
            GameObject go = GameObject.Instantiate(tgFishPre, tgFishGrid);
            go.SetActive(true);
            D3TgFish tg = go.GetComponent<D3TgFish>();
            bool unlock = AquariumMainGame.Instance.CurExhibitionInfo.Unlock;
            int fishId = exhibition.ExhibitionData.compose[n].sn;
            // While CurExhibitionInfo is locked, rows show 0 whatever counts are stored.
            int itemNum = !unlock ? 0 : exhibition.GetExhibitionItemNum(fishId);
            tg.Init(fishId, itemNum, exhibition.ExhibitionData.compose[n].value);
            tg.SetBtnClick(() => { OnClickTgFishBtn(index); });
            d3TgFishs.Add(tg);
        }
        int childNum = tgFishGrid.childCount;
        // Places buyTips 55 units per row to the right of the first; four rows give x = 165.
        buyTips.anchoredPosition = new Vector2((childNum - 1) * 55, 0);
    }

    /// <summary>
    /// Any row opens the shop, but only while exhibitionIninGo is active; index is only logged.
    /// </summary>
    private void OnClickTgFishBtn(int index)
    {
        DebugUtil.Log("index ===== " + index);
        if (exhibitionIninGo.activeSelf)
        {
            // For id 6 the camera lock is taken here, because ShowData skipped it;
            // OnShopCloseClick releases it.
            if (exhibition.ExhibitionId == 6)
            {
                CameraMove.Instance.LockUIed = true;
            }
            shopUI.Open(exhibition);
            exhibitionGo.SetActive(false);
        }
    }

    /// <summary>
    /// decorate[n] maps to extra item type n+1, and decorateAry needs at least as many entries as
    /// decorate. A target of 0 hides the parent; a target of 3 with 1 placed formats language text
    /// 738 with 1 and 3.
    /// </summary>
    private void ShowExhibitionData()
    {
        var decorateAry = exhibition.ExhibitionData.decorateNum;
        string shopDesTxt = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(738);
        int itemNum = 0;
        for (int n = 0; n < decorate.Length; n++)
        {
            if (decorateAry[n].value > 0)
            {
                itemNum = exhibition.GetExtraItemNumByType(n + 1);
                decorate[n].transform.parent.gameObject.SetActive(true);
                decorate[n].text = string.Format(shopDesTxt, itemNum, decorateAry[n].value);
            }
            else
            {
                decorate[n].transform.parent.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A gold change refreshes only the price color and the red point.
    /// </summary>
    private void OnGoldChange()
    {
        int buyUmax = AquariumMainGame.Instance.GetCatchPrice;
        buyuPrice.text = buyUmax.ToString();
        buyuPrice.color = AquariumMainGame.Instance.Gold >= buyUmax ? Color.white : Constant.redText;

        CheckRedPoint(exhibition);
    }

    #region 按钮回调事件

    private void OnBuyClick()
    {
        // The unlock runs inside the callback passed to IsGoldEnough; a false return plays sound
        // 34 instead.
        bool isActionEnough = AquariumMainGame.Instance.IsGoldEnough(exhibition.ExhibitionData.unlockPrice, () =>
        {
            UIWindowManager.Instance.Lock();
            // buyBtn stays disabled until the unlock response arrives, so repeated taps cannot
            // send duplicate requests.
            buyBtn.interactable = false;
            AquariumMainGame.Instance.RequestExhibitionUnlock(exhibition.ExhibitionId, () =>
            {
                buyBtn.interactable = true;
                // The panel is hidden with SetActive rather than Close, so the camera lock and
                // background mask are left as they are and exhibition stays set.
                gameObject.SetActive(false);
                exhibition.UnlockExhibition();
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(8).sound);
                SingleTonBase<GuideManager>.Instance.AddGuideStep(true);
            });
        });

        if (!isActionEnough)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
        }
    }

    /// <summary>
    /// Places ui3Off the way ShowData places ui2Off, using Ui3 or Ui43_3, but sets the scale
    /// directly instead of tweening before the bag opens.
    /// </summary>
    private void OnBagClick()
    {
        Vector2 pos = Vector2.zero;
        Vector3 rectPos = Vector3.zero;
        float tscale = 0;
        for (int i = 0; i < ui3Off.Length; i++)
        {
            if (exhibition.ExhibitionId == 6)
            {
                pos = ui3Pos[i];
                tscale = ui3Pos[i].z;
            }
            else
            {
                if (isPaid)
                {
                    rectPos = exhibition.Ui43_3[i].position;
                    tscale = exhibition.Ui43_3[i].localPosition.z;
                }
                else
                {
                    rectPos = exhibition.Ui3[i].position;
                    tscale = exhibition.Ui3[i].localPosition.z;
                }
                pos = Utility.GetUIrectPos(rectPos);
            }

            ui3Off[i].anchoredPosition = pos;
            ui3Off[i].localScale = new Vector3(tscale, tscale, tscale);
        }

        bagUI.Open(exhibition);
        exhibitionGo.SetActive(false);
    }

    private void OnShopClick()
    {
        if (exhibition.ExhibitionId == 6)
        {
            CameraMove.Instance.LockUIed = true;
        }
        shopUI.Open(exhibition);
        exhibitionGo.SetActive(false);
    }

    /// <summary>
    /// Bound to buyuBtn but has no body.
    /// </summary>
    private void OnBuyuClick()
    {
    }

    /// <summary>
    /// Restores the exhibition view, releases the id 6 camera lock and the CoinManager lock,
    /// rechecks the red point, and replays the count animation through AddItemShow1 so rows are
    /// re-read.
    /// </summary>
    private void OnShopCloseClick()
    {
        if (exhibition.ExhibitionId == 6)
        {
            CameraMove.Instance.LockUIed = false;
        }
        SingleTonBase<CoinManager>.Instance.UILocked = false;
        shopUI.gameObject.SetActive(false);
        exhibitionGo.SetActive(true);
        CheckRedPoint(exhibition);
        StartCoroutine(AddItemShow1());
    }

    /// <summary>
    /// Unlike closing the shop, closing the bag triggers no refresh or animation.
    /// </summary>
    private void OnBagCloseClick()
    {
        bagUI.gameObject.SetActive(false);
        exhibitionGo.SetActive(true);
    }

    #endregion

    /// <summary>
    /// True from opening until Close or CloseWhenAddFish clears exhibition.
    /// </summary>
    public bool IsShowExhibition()
    {
        if (exhibition != null)
        {
            return true;
        }
        return false;
    }
}
