/*
 * Drives the bus button from a per-user cooldown held in static fields, so all readers share one
 * next-use Unix time through NextUseBusTime, which loads it from PlayerPrefs on first access.
 * AdBusCoolDown is true once the guide is complete, that time has passed and the room reaches the
 * configured open level. Update shows either the ready state or a countdown, and CheckAdPrepare
 * plays a sound and a button punch once each time the bus becomes ready.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AdBus : MonoBehaviour
{
    [SerializeField] private Image btn_bus_image; //adbus框
    [SerializeField] private Text btn_bus_text; //adbus文本框
    [SerializeField] Text bus_live_text;
    private string busText;
    private string chuandanText;
    [SerializeField] GameObject btn_bus_sprite;
    [SerializeField] GameObject btn_bus_tips;
    [SerializeField] GameObject btn_chuandan_sprite;
    [SerializeField] Button btn_bus;
    [SerializeField] GameObject gob_busEffect;

    /// <summary>
    /// Unix time until which the bus countdown text is shown. While it lies in the future, the
    /// ready effect is also held back.
    /// </summary>
    public static long busLiveTime;

    private static int openLevel;
    private const string strlastUseBusTime = "lastUseBusTime";

    private static long nextUseBusTime;
    public static long NextUseBusTime
    {
        get
        {
            // Zero means not loaded, so the first read, and the first read after OnDestroy,
            // fetches the room cooldown, the config values and the saved time. The time is saved
            // as a string because PlayerPrefs stores no long.
            if (nextUseBusTime == 0)
            {
                InitBusCd();

                openLevel = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(135).configure);
                firstTriggerTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(209).configure);
                nextUseBusTime = long.Parse(PlayerPrefs.GetString(strlastUseBusTime + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime)));

                // A saved time earlier than now plus firstTriggerTime is pushed out to that point.
                // For example, saved 1000, now 990 and firstTriggerTime 60 give 1050.
                if(nextUseBusTime - TimeManager.Instance.CurUnixTime < firstTriggerTime)
                {
                    nextUseBusTime = TimeManager.Instance.CurUnixTime + firstTriggerTime;
                }
            }
            return nextUseBusTime;
        }
        set
        {
            // The assigned value is ignored. Any set starts a new cooldown of bus_cd seconds from
            // now and saves it.
            nextUseBusTime = TimeManager.Instance.CurUnixTime + bus_cd;
            PlayerPrefs.SetString(strlastUseBusTime + AquariumMainGame.Instance.UUId, Convert.ToString(nextUseBusTime));
        }
    }

    private void OnDestroy()
    {
        // The statics outlive this object, so they are cleared here to make the next
        // NextUseBusTime read reload from PlayerPrefs.
        busLiveTime = 0;
        nextUseBusTime = 0;
    }

    public static bool AdBusCoolDown
    {
        get
        {
            return  SingleTonBase<GuideManager>.Instance.IsComplete &&  NextUseBusTime <= TimeManager.Instance.CurUnixTime && openLevel <= AquariumMainGame.Instance.RoomID;
        }
    }

    private static int firstTriggerTime;
    private static int bus_cd;
    private void Awake()
    {
        btn_bus.AddListener(OnBusBtnClick);
        UIWindowManager.Instance.MainUI.OnMainUIMoveIn += () =>
        {
            CheckAdPrepare();
        };

        busText = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(404);
        chuandanText = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1625);
        InitBusCd();

        openLevel = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(135).configure);
        firstTriggerTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(209).configure);

        if(!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            SingleTonBase<GuideManager>.Instance.onGuideComplete += () =>
            {
                // When the guide completes, the first bus is scheduled firstTriggerTime seconds
                // later, replacing any earlier time.
                nextUseBusTime = TimeManager.Instance.CurUnixTime + firstTriggerTime;
                PlayerPrefs.SetString(strlastUseBusTime + AquariumMainGame.Instance.UUId, Convert.ToString(nextUseBusTime));
            };
        }

        // bus_cd comes from the current room's data, so it is refreshed whenever a scene unlocks.
        AquariumMainGame.Instance.OnSceneUnlocked += InitBusCd;
    }

    static void InitBusCd()
    {
        bus_cd = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID).busCd;
    }

    void OnBusBtnClick()
    {
        SingleTonBase<D3SceneManager>.Instance.SetShowScene(1002, true);
    }

    void CheckAdPrepare()
    {
        if (AdBusCoolDown && playCoolDownEffect == false && busLiveTime < TimeManager.Instance.CurUnixTime)
        {
            playCoolDownEffect = true;
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(219).sound, 1f, false);
            btn_bus.transform.localScale = Vector3.one;
            btn_bus.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);
        }
    }
    /// <summary>
    /// Starts true so no effect plays if the bus is already ready at start. Update sets it false
    /// while cooling down, which arms the effect for the next moment the bus becomes ready.
    /// </summary>
    bool playCoolDownEffect = true;
    private void Update()
    {
        if (AdBusCoolDown)
        {
            if (busLiveTime >= TimeManager.Instance.CurUnixTime)
            {
                long timeNum = busLiveTime - TimeManager.Instance.CurUnixTime;
                bus_live_text.text = string.Format("{0:D2}:{1:D2}", timeNum / 60, timeNum % 60);
            }
            else
                bus_live_text.text = "";

            btn_bus_text.text = busText;
            btn_bus_sprite.SetActive(true);
            btn_bus_tips.SetActive(true);
            btn_chuandan_sprite.SetActive(false);
            CheckAdPrepare();
        }
        else
        {
            bus_live_text.text = "";
            playCoolDownEffect = false;
            long ts = NextUseBusTime - TimeManager.Instance.CurUnixTime;
            btn_bus_text.text = string.Format(chuandanText, string.Format("{0:D2}:{1:D2}", ts / 60, ts % 60));
            btn_bus_sprite.SetActive(false);
            btn_bus_tips.SetActive(false);
            btn_chuandan_sprite.SetActive(true);
        }
    }
}
