/*
 * Keeps a daily cap on ad-for-vitality claims and runs a timed vitality refill. Awake loads config
 * values, restores the per-player refill deadline and day from PlayerPrefs, and either resets the
 * cap for a new day or reloads it. The ad button appears only at zero vitality with claims left,
 * and a watched ad requests vitality and spends one claim. Update shows the countdown and, once
 * the deadline passes, grants the vitality owed and sets the next deadline.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdVitalityLimmit : MonoBehaviour
{
    [SerializeField]
    private Text limmitNumText;
    [SerializeField]
    private Text limmitNumText2;
    [SerializeField]
    private Text addNumTimeCountText;
    [SerializeField]
    private Button addVitalityBtn;
    private int day;
    private int _adVitalityLimmitNum;
    /// <summary>
    /// Unix time of the next refill; 0 means no deadline is set. It is persisted under a key that
    /// includes the player's UUId.
    /// </summary>
    private long vitalityAddTime;
    private int addVitalityTime;
    private int addNum;
    private int vitalityMax;
    private void Awake()
    {
        vitalityMax = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(111).configure);
        addNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(160).configure);
        addVitalityTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(140).configure);
        addVitalityBtn.AddListener(PlayAdClick);
        vitalityAddTime = long.Parse(PlayerPrefs.GetString("adVitalityTime" + AquariumMainGame.Instance.UUId, "0"));
        // A stored 0, which is also the default when the key is missing, starts a fresh deadline
        // one interval from now.
        if (vitalityAddTime == 0)
        {
            vitalityAddTime = TimeManager.Instance.CurUnixTime + addVitalityTime;
            PlayerPrefs.SetString("adVitalityTime" + AquariumMainGame.Instance.UUId, System.Convert.ToString(vitalityAddTime));
        }
        day = PlayerPrefs.GetInt("adVitalityLimmitTime" + AquariumMainGame.Instance.UUId, TimeManager.Instance.CurDateTime.Day);
        _adVitalityLimmitNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(114).configure);
        // Only the day of the month is stored and compared; any difference from today resets the
        // claims to the configured cap.
        if (day != TimeManager.Instance.CurDateTime.Day)
        {
            day = TimeManager.Instance.CurDateTime.Day;
            PlayerPrefs.SetInt("adVitalityLimmitTime" + AquariumMainGame.Instance.UUId, TimeManager.Instance.CurDateTime.Day);
            AquariumMainGame.Instance.AdVitalityLimmitNum = _adVitalityLimmitNum;
        }
        else
        {
            PlayerPrefs.SetInt("adVitalityLimmitTime" + AquariumMainGame.Instance.UUId, TimeManager.Instance.CurDateTime.Day);
            AquariumMainGame.Instance.AdVitalityLimmitNum = PlayerPrefs.GetInt("adVitalityLimmitNum" + AquariumMainGame.Instance.UUId, _adVitalityLimmitNum);
        }
        // Both events route to the same visibility check, so the button updates on vitality
        // changes and on cap changes.
        AquariumMainGame.Instance.OnVitalityChange += OnVitalityChanged;
        AquariumMainGame.Instance.OnAdVitalityLimmitNumChanged += OnVitalityChanged;
        limmitNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(99), AquariumMainGame.Instance.AdVitalityLimmitNum);
        limmitNumText2.text = "+" + DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(112).configure;
        OnVitalityChanged();
    }
    private void OnEnable()
    {
        Check();
    }
    private void Check()
    {
        // Repeats Awake's day check on each enable, so a day change while the object was disabled
        // resets the cap before the label is refreshed.
        if (day != TimeManager.Instance.CurDateTime.Day)
        {
            day = TimeManager.Instance.CurDateTime.Day;
            PlayerPrefs.SetInt("adVitalityLimmitTime" + AquariumMainGame.Instance.UUId, TimeManager.Instance.CurDateTime.Day);
            AquariumMainGame.Instance.AdVitalityLimmitNum = _adVitalityLimmitNum;
        }
        limmitNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(99), AquariumMainGame.Instance.AdVitalityLimmitNum);
    }
    private void OnVitalityChanged()
    {
        addVitalityBtn.gameObject.SetActive(AquariumMainGame.Instance.Vitality <= 0 && AquariumMainGame.Instance.AdVitalityLimmitNum > 0);
    }
    private void PlayAdClick()
    {
        // Hidden during the ad so it cannot be tapped twice; shown again only when the ad or the
        // vitality request fails.
        addVitalityBtn.gameObject.SetActive(false);
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.AddEnergy, (result) =>
        {
            if (result)
            {
                AddEnergy();
            }
            else
            {
                addVitalityBtn.gameObject.SetActive(true);
            }
        });
    }
    private void AddEnergy()
    {
        AquariumMainGame.Instance.RequestVitalityUpdate(int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(112).configure), (result) =>
        {
            if (result)
            {
                // One claim is spent only after the vitality change succeeds.
                AquariumMainGame.Instance.AdVitalityLimmitNum--;
                limmitNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(99), AquariumMainGame.Instance.AdVitalityLimmitNum);
            }
            else
            {
                addVitalityBtn.gameObject.SetActive(true);
            }
        });
    }
    private void Update()
    {
        // At full vitality the timer text is cleared and the deadline is reset to 0 in memory
        // only, so the next drop below max starts a full interval.
        if (vitalityMax <= AquariumMainGame.Instance.Vitality)
        {
            addNumTimeCountText.text = "";
            vitalityAddTime = 0;
            return;
        }
        if (vitalityAddTime == 0)
        {
            vitalityAddTime = TimeManager.Instance.CurUnixTime + addVitalityTime;
            PlayerPrefs.SetString("adVitalityTime" + AquariumMainGame.Instance.UUId, System.Convert.ToString(vitalityAddTime));
        }
        long timeCount = vitalityAddTime - TimeManager.Instance.CurUnixTime;
        // Remaining seconds shown as minutes and seconds, e.g. 125 gives 02:05.
        addNumTimeCountText.text = string.Format("{0:D2}:{1:D2}", timeCount / 60, timeCount % 60);
        if(vitalityAddTime < TimeManager.Instance.CurUnixTime)
        {
            // At least addNum is granted, and longer gaps grant addNum per full interval; e.g.
            // interval 300, addNum 1 and 900 s overdue give 3. The next line caps it at the room
            // left, so vitality 8 of max 10 yields 2.
            int num = Mathf.Max(addNum, (int)(TimeManager.Instance.CurUnixTime - vitalityAddTime) / addVitalityTime * addNum);
            num = Mathf.Min(vitalityMax - AquariumMainGame.Instance.Vitality, num);
            if (num > 0)
            {
                AquariumMainGame.Instance.RequestVitalityUpdate(num, null);
            }
            // The next deadline counts from now, so time beyond the last full interval is dropped.
            vitalityAddTime = TimeManager.Instance.CurUnixTime + addVitalityTime;
            PlayerPrefs.SetString("adVitalityTime" + AquariumMainGame.Instance.UUId, System.Convert.ToString(vitalityAddTime));
        }
    }
}
