/*
 * Lucky-wheel shop entry that gates an ad-funded draw behind a cooldown. Init stops any running
 * timer, loads the icon, reads lottery data 1 and, if draws remain, counts down CoolDownTime; when
 * the countdown ends, canWatchAd turns on. A click then plays an ad and, on success, requests a
 * draw and opens the wheel UI with the result. SetBg greys the button's images once all draws are
 * used.
 */
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public class ShopItemLuckyWheel : ShopItemBase
{
    [SerializeField] Image imgIcon;
    [SerializeField] Text txtDes;
    [SerializeField] GameObject goCanPlayAd;
    [SerializeField] LuckyWheelUI luckyWheelUI;
    private Image[] adImg;
    private LotteryData lotteryData;
    private RemainTimeManager timeManager;
    private bool canWatchAd = true;
    protected override void Awake()
    {
        base.Awake();
        // Every Image under the button is cached once, so SetBg can swap their material on each
        // Init.
        if (adImg == null)
        {
            adImg = btn.GetComponentsInChildren<Image>();
        }
    }
    public override void Init(RechargeGood rechargeData)
    {
        base.Init(rechargeData);
        if (lotteryData != null)
        {
            lotteryData = null;
        }
        if (timeManager != null)
        {
            timeManager.StopUpTime();
        }
        Sprite icon = Utility.LoadFromResource<Sprite>(_rechargeData.Icon);
        if (icon != null)
        {
            imgIcon.sprite = icon;
        }
        ShowItem();
        SetBg();
    }
    private void ShowItem()
    {
        // A ShowDesc of "-1" means no description, so the text is cleared.
        if (_rechargeData.ShowDesc != "-1")
        {
            txtDes.text = _rechargeData.ShowDesc;
        }
        else
        {
            txtDes.text = "";
        }

        lotteryData = AquariumMainGame.Instance.GetLotteryData(1);
        // The ad stays locked until a countdown finishes; when no draws remain, no countdown
        // starts, so clicks only reach the locked branch of OpenLuckWheelUI.
        canWatchAd = false;
        goCanPlayAd.SetActive(false);
        if (lotteryData.CurrentTimes < lotteryData.MaxTimes)
        {
            txtNum.gameObject.SetActive(true);
            // One RemainTimeManager is reused across Init calls; Init stops it before this
            // restart, so only one countdown runs.
            if (timeManager == null)
            {
                timeManager = new RemainTimeManager();
            }
            timeManager.BeginUpTime(lotteryData.CoolDownTime, DoSomeThingAsUpTime, DoSomeThingAsFinished);
        }
        else
        {
            txtNum.gameObject.SetActive(false);
        }
    }
    private void DoSomeThingAsFinished()
    {
        canWatchAd = true;
        txtNum.gameObject.SetActive(false);
        goCanPlayAd.SetActive(true);
    }
    private void DoSomeThingAsUpTime(long remainTime)
    {
        txtNum.text = Utility.GetTimeStr(remainTime, true);
    }

    /// <summary>
    /// Stopping the countdown keeps its callbacks from touching this destroyed object's UI.
    /// </summary>
    void OnDestroy()
    {
        if (timeManager != null)
        {
            timeManager.StopUpTime();
        }
    }

    protected override void BtnClick()
    {
        OpenLuckWheelUI();
    }
    void OpenLuckWheelUI()
    {
        // While locked, the click logs an error and plays a feedback sound instead of showing an
        // ad.
        if (!canWatchAd)
        {
            Debug.LogError("当前项目不能购买：" + _rechargeData.Name);
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1f, false);
            return;
        }
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Gold, r =>
        {
            if (r)
                AquariumMainGame.Instance.RequestLotteryDraw(1, draw => { if (draw != null) luckyWheelUI.Open(1, draw); });
        });
    }
    void SetBg()
    {
        // Materials are cleared first so a previously greyed button returns to normal when draws
        // are available again.
        for (int i = 0; i < adImg.Length; i++)
        {
            adImg[i].material = null;
        }
        if (lotteryData.CurrentTimes >= lotteryData.MaxTimes)
        {
            for (int i = 0; i < adImg.Length; i++)
            {
                adImg[i].material = UIWindowManager.GetUIGrayColorMaterial();
            }
        }
    }
}
