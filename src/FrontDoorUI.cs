/*
 * Drives the front door overlay: a flyer button with a cooldown countdown, ad buttons for a bus
 * and a flag group, and a reservation prompt that replaces the flyer area. Start reads the flyer
 * limit, cooldown and bonus from configuration and the cooldown end from PlayerPrefs, and Update
 * redraws the countdowns every frame from TimeManager's Unix time. Each ad button hides itself,
 * sets a pause flag and plays an ad, then acts on success or restores the button. Closing waits
 * for D3SceneManager to return to the previous scene, and can be scheduled three seconds ahead by
 * a coroutine.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FrontDoorUI : UIBaseView
{
    /// <summary>
    /// Set true while the flag-group ad plays and cleared in the ad callback on both success and
    /// failure.
    /// </summary>
    public bool AdQifenzuPause { get; set; }

    /// <summary>
    /// Raised only after a flag-group ad reports success.
    /// </summary>
    public event Action OnMultiCurrencyConfirm;

    [SerializeField]
    private Button btn_chuandan;            //传单按钮
    [SerializeField]
    private Text chuandanCdText;            //传单按钮文本属性

    [SerializeField]
    private GameObject gob_bus;             //公交车按钮
    [SerializeField]
    private Button adBusBtn;                //看广告游公交车按钮
    [SerializeField]
    private Text adBusBtnDuration;          //时长文本
    [SerializeField]
    private GameObject gob_qifenzu;         //旗帜按钮
    [SerializeField]
    private Button adQifenzuBtn;            //看广告游旗帜组按钮
    [SerializeField]
    private Text adQifenzuBtnDuration;          //时长文本
    [SerializeField]
    private GameObject yuyueGob;            //预约提示物体
    [SerializeField]
    private GameObject chuandanGob;         //传单提示物体（预约提示状态时为暂停状态）
    [SerializeField]
    private Button yuyueConfirmBtn;         //预约点击确认按钮
    [SerializeField]
    private Button yuyueRefuseBtn;          //预约点击拒绝按钮
    [SerializeField]
    private Text yuyueText;                 //预约提示文本

    //内部参数
    private long chuandanCdTime;
    //传单CD数值
    private int chuandanCd;
    //传单增加数值
    private int adAddChuandanNum;
    //传单上限数值
    private int chuandanLimmit;
    private string btnText;
    //sp-key
    private const string prefsChuandanAd = "prefsChuandanAd";

    protected override void Start()
    {
        base.Start();
        // Configuration ids 163, 167 and 166 give the limit, cooldown and per-ad amount; int.Parse
        // throws if a value is not a plain integer, which stops the rest of Start.
        chuandanLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(163).configure);
        chuandanCd = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(167).configure);
        adAddChuandanNum= int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(166).configure);

        // The cooldown end is stored per player under the key prefix plus UUId; with no saved
        // value it defaults to the current time, so the button starts off cooldown.
        chuandanCdTime = long.Parse(PlayerPrefs.GetString(prefsChuandanAd + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime)));
        btnText = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1624), adAddChuandanNum);

        btn_chuandan.onClick.AddListener(OnChuandanBtnClick);
        adBusBtn.AddListener(OnAdBusBtnClick);
        adQifenzuBtn.AddListener(OnAdQifenzuBtnClick);
        yuyueConfirmBtn.AddListener(() => { yuyueConfirmBtn.interactable = false; });   //从点击到动画点击防止点击两次（顺序）
        // Refusing restores the flyer view, tells the door scene the reservation was declined,
        // then closes the UI after three seconds.
        yuyueRefuseBtn.AddListener(() => 
        {
            yuyueGob.SetActive(false);
            chuandanGob.SetActive(true);

            var door = SingleTonBase<D3SceneManager>.Instance.GetD3Scene((int)scene_name.D3SceneDoor) as D3SceneDoor;
            door.YuyueConfirm(false);

            coroutine = StartCoroutine(DelayCloseUI());
        });
    }

    System.Collections.IEnumerator DelayCloseUI()
    {
        yield return new WaitForSeconds(3f);
        Close();
    }

    public override void Open()
    {
        base.Open();
        UIWindowManager.Instance.SetBgMask(false);

        yuyueGob.SetActive(false);
        chuandanGob.SetActive(true);
    }

    /// <summary>
    /// Open resets both views to the flyer state, so the reservation view must be switched on after
    /// it.
    /// </summary>
    public void OpenYuyue(int yuyueNum)
    {
        Open();
        yuyueText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1628), yuyueNum);
        yuyueGob.SetActive(true);
        chuandanGob.SetActive(false);
    }
    /// <summary>
    /// Lets only the first completed close clear GuideManager's deylayShow, which Close sets while
    /// the guide is incomplete.
    /// </summary>
    private bool checkFirstLogin = true;

    Coroutine coroutine;
    public void CloseFrontDoorUI()
    {
        coroutine = StartCoroutine(DelayCloseUI());
    }

    protected override void Close()
    {
        // Stops a pending delayed close so Close does not run again when that coroutine ends.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            SingleTonBase<GuideManager>.Instance.deylayShow = true;
        }

        // The music change and the actual window close happen only inside the scene-change
        // callback.
        SingleTonBase<D3SceneManager>.Instance.SetShowScene(SingleTonBase<D3SceneManager>.Instance.LastSceneId, true, () =>
        {
            SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound);
            CloseWithoutAnim();
            if(checkFirstLogin)
            {
                checkFirstLogin = false;
                SingleTonBase<GuideManager>.Instance.deylayShow = false;
            }
        });
    }

    //公交车看广告游按钮
    private void OnAdBusBtnClick()
    {
        gob_bus.SetActive(false);
        var door = SingleTonBase<D3SceneManager>.Instance.GetD3Scene((int)scene_name.D3SceneDoor) as D3SceneDoor;
        door.AdBusPause = true;
        // On success only CreateVisitor is called and AdBusPause stays true here; on failure the
        // pause is lifted and the button shown again for a retry.
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Null, (result) =>
        {
            if (result)
            {
                door.CreateVisitor();
            }
            else
            {
                door.AdBusPause = false;
                gob_bus.SetActive(true);
            }
        });
    }

    public void OpenBusBtn()
    {
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(214).sound);
        gob_bus.SetActive(true);
    }

    //旗帜组看广告按钮
    private void OnAdQifenzuBtnClick()
    {
        gob_qifenzu.SetActive(false);
        SingleTonBase<D3SceneManager>.Instance.GetD3Scene((int)scene_name.D3SceneDoor);
        AdQifenzuPause = true;
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Null, (result) =>
        {
            AdQifenzuPause = false;
            if (result)
            {
                OnMultiCurrencyConfirm?.Invoke();
            }
            else
            {
                gob_qifenzu.SetActive(true);
            }
        });
    }

    public void OpenQifenzuBtn()
    {
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(214).sound);
        gob_qifenzu.SetActive(true);
    }

    public void CloseQifenzuBtn()
    {
        gob_qifenzu.SetActive(false);
    }

    //发传单按钮
    private void OnChuandanBtnClick()
    {
        // Clicks are ignored entirely until the guide is complete.
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            return;
        }

        // Checks run in order: reaching the limit shows a tip, then an unfinished cooldown plays
        // only the error sound, otherwise the button is disabled and sound 7 plays; with a limit
        // of 5 and ChuanDan at 5 the limit tip wins even during cooldown.
        if (AquariumMainGame.Instance.ChuanDan >= chuandanLimmit)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
            SingleTonBase<MessageShow>.Instance.ShowChuandanLimmitTips();
        }
        else if (chuandanCdTime > TimeManager.Instance.CurUnixTime)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
        }
        else
        {
            btn_chuandan.interactable = false;
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound);
        }
    }

    void Update()
    {
        // With 125 seconds left the label reads "02:05"; at exactly zero it shows "00:00" before
        // switching to btnText.
        if (chuandanCdTime >= TimeManager.Instance.CurUnixTime)
        {
            long timeDis = chuandanCdTime - TimeManager.Instance.CurUnixTime;
            chuandanCdText.text = string.Format("{0:D2}:{1:D2}", timeDis / 60, timeDis % 60);
        }
        else
        {
            chuandanCdText.text = btnText;
        }

        // The bus countdown runs only while its button is visible; once AdBus.busLiveTime passes,
        // the button hides and the text becomes "0s".
        if (gob_bus.activeSelf)
        {
            if (AdBus.busLiveTime >= TimeManager.Instance.CurUnixTime)
            {
                long timeDis = AdBus.busLiveTime - TimeManager.Instance.CurUnixTime;
                adBusBtnDuration.text = timeDis + "s";
            }
            else
            {
                gob_bus.SetActive(false);
                adBusBtnDuration.text = "0s";
            }
        }
    }
}
