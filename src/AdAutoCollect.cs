/*
 * Shows an ad button that, once the player's room reaches a configured level, plays an ad and on
 * success saves the current Unix time for this user. Each frame, Update turns that time into a
 * countdown. While it runs, the button stays disabled, the title shows the working text and
 * CoinManager's AutoCollect is switched on. When it ends, AutoCollect is cleared and the button is
 * enabled again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AdAutoCollect : MonoBehaviour
{
    [SerializeField] Button btn_collect;
    [SerializeField] Text text;
    [SerializeField] private Text tittle; //adbus文本框

    /// <summary>
    /// Unix time in seconds of the last successful ad. Awake loads it from PlayerPrefs under a key
    /// suffixed with the user's UUId, and uses the current time when nothing is saved.
    /// </summary>
    private int lastUseAutoCollectTime = 0;
    private int collectAdCd;
    private float collectDuration;
    private const string strlastUseAutoCollectTime = "lastUseAutoCollectTime";
    private int unlockLevel;

    string normal;
    string working;
    private void Awake()
    {
        unlockLevel = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(124).configure);
        btn_collect.AddListener(OnBusBtnClick);
        collectAdCd = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(122).configure);
        collectDuration = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(121).configure, System.Globalization.CultureInfo.InvariantCulture);
        lastUseAutoCollectTime = PlayerPrefs.GetInt(strlastUseAutoCollectTime + AquariumMainGame.Instance.UUId, (int)TimeManager.Instance.CurUnixTime);

        normal = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(406);
        working = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(413);
    }

    void OnEnable()
    {
        CheckAdPrepare();
    }

    void OnBusBtnClick()
    {
        // The button is disabled before the ad plays so it can't be started twice. On failure it
        // is enabled again; on success, Update keeps it disabled while the countdown runs.
        btn_collect.interactable = false;
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Null, (result) =>
        {
            if (result)
            {
                lastUseAutoCollectTime = (int)TimeManager.Instance.CurUnixTime;
                PlayerPrefs.SetInt(strlastUseAutoCollectTime + AquariumMainGame.Instance.UUId, lastUseAutoCollectTime);
            }
            else
            {
                btn_collect.interactable = true;
            }
        });
    }

    void CheckAdPrepare()
    {
        // Below the unlock room the button is hidden, and Update repeats this check every 20
        // seconds so the button appears once the room is reached.
        if (AquariumMainGame.Instance.RoomID < unlockLevel)
        {
            btn_collect.gameObject.SetActive(false);
            return;
        }


        btn_collect.gameObject.SetActive(true);
    }

    float timeCount;

    float tweenCount;
    private void Update()
    {
        if (!btn_collect.gameObject.activeSelf)
        {
            timeCount += Time.deltaTime;
            if (timeCount > 20)
            {
                timeCount = 0;
                CheckAdPrepare();
            }
        }

        if(AquariumMainGame.Instance.RoomID >= unlockLevel)
        {
        // Example: last use 1000, collectAdCd 0, collectDuration 300 and now 1100 give 200 seconds
        // left, shown as 03:20. The float duration is truncated to whole seconds.
        long leftTime = lastUseAutoCollectTime - collectAdCd + (int)collectDuration - TimeManager.Instance.CurUnixTime;

            if (leftTime > 0)
            {
                text.text = string.Format("{0:D2}:{1:D2}", leftTime / 60, leftTime % 60);
                tittle.text = working;
                // tweenCount wraps every 4 seconds. Each wrap gives the title a punch-scale pulse,
                // and once the count passes 1 second, AutoCollect is set on.
                tweenCount += Time.deltaTime;
                btn_collect.interactable = false;
                if (tweenCount > 4)
                {
                    tweenCount = 0;
                    tittle.transform.localScale = Vector3.one;
                    tittle.transform.DOPunchScale(Vector3.one * 0.1f, 0.5f, 1, 1f);
                }
                else if (tweenCount > 1)
                {
                    SingleTonBase<CoinManager>.Instance.AutoCollect = true;
                }
            }
            else
            {
                text.text = "";
                tittle.transform.localScale = Vector3.one;
                tittle.text = normal;
                SingleTonBase<CoinManager>.Instance.AutoCollect = false;
                btn_collect.interactable = true;
            }
        }
        else
        {
            text.text = "";
            tittle.transform.localScale = Vector3.one;
            tittle.text = normal;
        }
    }
}
