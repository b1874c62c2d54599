/*
 * Displays one currency, chosen in the inspector, and counts the shown number toward the live
 * value while adding feedback when the value changes. OnEnable snaps the text straight to the
 * current value. Start hooks SetCoin to the matching change event on AquariumMainGame, and SetCoin
 * plays a sound and shake on increases and punches the text scale. Update polls the live value
 * every frame and eases currencyNum toward it. _currencyNum and timeCount hold the start point and
 * elapsed time of the current easing, and both are reset once the display catches up.
 */
using UnityEngine;
using DG.Tweening;

public class CurrencyChangeEffect : MonoBehaviour
{
    public enum CurrencyType
    {
        gold,
        diamond,
        vitality,
        fish,
        adTicket,
        chuandan,
        duihuan,
    }
    [SerializeField] GameObject shake;
    [SerializeField] UnityEngine.UI.Text numText, timerText;
    [SerializeField] ParticleSystem pls;
    /// <summary>
    /// The shown value at the moment the current count began; Lerp runs from this fixed start, not
    /// from currencyNum, so progress is linear in time.
    /// </summary>
    long _currencyNum;
    /// <summary>
    /// The value currently displayed, which can lag behind the live value; SetCoin compares against
    /// it to detect an increase.
    /// </summary>
    long currencyNum;
    /// <summary>
    /// Seconds spent on the current easing; Update doubles it, so a full count takes half a second.
    /// </summary>
    float timeCount = 0;
    Tween moneyTw;
    /// <summary>
    /// Read once from config entry 163 and cached; 0 means it has not been loaded yet.
    /// </summary>
    int chuandanLimmit;
    [SerializeField] CurrencyType currencyType;
    private void Start()
    {
        switch (currencyType)
        {
            case CurrencyType.gold:
                AquariumMainGame.Instance.OnGoldChange += SetCoin;
                break;
            case CurrencyType.diamond:
                AquariumMainGame.Instance.OnDiamondChange += SetCoin;
                break;
            case CurrencyType.vitality:
                AquariumMainGame.Instance.OnVitalityChange += SetCoin;
                break;
            case CurrencyType.fish:
                AquariumMainGame.Instance.OnFishGoldChanged += SetCoin;
                break;
            case CurrencyType.adTicket:
                AquariumMainGame.Instance.OnAdTicketChanged += SetCoin;
                break;
            case CurrencyType.chuandan:
                AquariumMainGame.Instance.OnChuandanChanged += SetCoin;
                break;
            case CurrencyType.duihuan:
                AquariumMainGame.Instance.OnDuiHuanQuanChanged += SetCoin;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Sets the text and currencyNum directly with no animation, so showing the object again does
    /// not count up from an old value. Vitality formats language string 78 with the value, and
    /// chuandan shows "value/limit".
    /// </summary>
    private void OnEnable()
    {
        switch (currencyType)
        {
            case CurrencyType.gold:
                numText.text = AquariumMainGame.Instance.Gold.ToString();
                currencyNum = AquariumMainGame.Instance.Gold;
                break;
            case CurrencyType.diamond:
                numText.text = AquariumMainGame.Instance.Zuan.ToString();
                currencyNum = AquariumMainGame.Instance.Zuan;
                break;
            case CurrencyType.vitality:
                numText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(78), AquariumMainGame.Instance.Vitality);
                currencyNum = AquariumMainGame.Instance.Vitality;
                break;
            case CurrencyType.fish:
                numText.text = AquariumMainGame.Instance.FishGold.ToString();
                currencyNum = AquariumMainGame.Instance.FishGold;
                break;
            case CurrencyType.adTicket:
                numText.text = AquariumMainGame.Instance.AdTicket.ToString();
                currencyNum = AquariumMainGame.Instance.AdTicket;
                break;
            case CurrencyType.chuandan:
                // The config value is stored as a string and parsed with int.Parse, so a
                // non-numeric entry throws here.
                if (chuandanLimmit == 0)
                {
                    chuandanLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(163).configure);
                }
                numText.text = AquariumMainGame.Instance.ChuanDan.ToString() + "/" + chuandanLimmit;
                currencyNum = AquariumMainGame.Instance.ChuanDan;
                break;
            case CurrencyType.duihuan:
                numText.text = AquariumMainGame.Instance.DuiHuanQuan.ToString();
                currencyNum = AquariumMainGame.Instance.DuiHuanQuan;
                break;
            default:
                break;
        }
    }

    private void OnDisable()
    {
        if (shake)
            shake.SetActive(false);
    }
    /// <summary>
    /// Runs from the change event and reads the new value, but leaves currencyNum alone; Update
    /// does the counting, so currencyNum still holds the old shown value here.
    /// </summary>
    void SetCoin()
    {
        long currencyAfter=0;
        switch (currencyType)
        {
            case CurrencyType.gold:
                currencyAfter = AquariumMainGame.Instance.Gold;
                break;
            case CurrencyType.diamond:
                currencyAfter = AquariumMainGame.Instance.Zuan;
                break;
            case CurrencyType.vitality:
                currencyAfter = AquariumMainGame.Instance.Vitality;
                break;
            case CurrencyType.fish:
                currencyAfter = AquariumMainGame.Instance.FishGold;
                break;
            case CurrencyType.adTicket:
                currencyAfter = AquariumMainGame.Instance.AdTicket;
                break;
            case CurrencyType.chuandan:
                currencyAfter = AquariumMainGame.Instance.ChuanDan;
                break;
            case CurrencyType.duihuan:
                currencyAfter = AquariumMainGame.Instance.DuiHuanQuan;
                break;
            default:
                break;
        }

        if (shake)
        {
            
            // Only increases trigger this; turning the shake object off and on again re-runs its
            // enable-time behaviour even if it was already active.
            if (currencyNum < currencyAfter)
            {
                shake.SetActive(false);
                shake.SetActive(true);
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(33).sound);
            }
        }
        else if(currencyType==CurrencyType.chuandan)
        {
            // A chuandan display without a shake object plays the sound only, and only while it is
            // active in the hierarchy.
            if (currencyNum < currencyAfter)
            if (gameObject.activeInHierarchy)
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(33).sound);
        }
        // The particles play on every event call, whether the value rose, fell or stayed the same.
        if (pls)
        {

            pls.Play();
        }
        // The running punch is killed and the scale is reset before a new one starts; otherwise a
        // punch cut off midway would leave the text enlarged.
        if (currencyNum != currencyAfter)
        {
            if (moneyTw != null)
            {
                moneyTw.Kill();
            }
            numText.transform.localScale = Vector3.one;
            moneyTw = numText.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f);
        }
    }
    void Update()
    {
        
        long currencyAfter = 0;
        switch (currencyType)
        {
            case CurrencyType.gold:
                currencyAfter = AquariumMainGame.Instance.Gold;
                break;
            case CurrencyType.diamond:
                currencyAfter = AquariumMainGame.Instance.Zuan;
                break;
            case CurrencyType.vitality:
                currencyAfter = AquariumMainGame.Instance.Vitality;
                break;
            case CurrencyType.fish:
                currencyAfter = AquariumMainGame.Instance.FishGold;
                break;
            case CurrencyType.adTicket:
                currencyAfter = AquariumMainGame.Instance.AdTicket;
                break;
            case CurrencyType.chuandan:
                currencyAfter = AquariumMainGame.Instance.ChuanDan;
                // The countdown shows only below the limit; the timer is truncated to whole
                // seconds, so 7.8 becomes "00:07".
                if(timerText!=null&&currencyAfter<chuandanLimmit)
                    timerText.text = $"00:{(int)D3SceneDoor.chuandanAddTimer:D2}";
                else if (timerText != null)
                    timerText.text = "";
                break;
            case CurrencyType.duihuan:
                currencyAfter = AquariumMainGame.Instance.DuiHuanQuan;
                break;
            default:
                break;
        }
        if (currencyNum != currencyAfter)
        {
            // A gap of 2 or less snaps straight to the target. For larger gaps, going from 100 to
            // 1100 shows 600 after 0.25 s and 1100 at 0.5 s.
            if (Mathf.Abs(currencyAfter - currencyNum) <= 2)
                currencyNum = currencyAfter;
            else
            {
                timeCount += Time.deltaTime;
                float num = Mathf.Lerp(_currencyNum, currencyAfter, Mathf.Clamp(timeCount * 2, 0, 1));
                currencyNum = (long)num;
            }

            if (currencyType == CurrencyType.vitality)
            {
                numText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(78), currencyNum);
            }
            else
            {
                if (currencyType == CurrencyType.chuandan)
                {
                    numText.text = currencyNum.ToString() + "/" + chuandanLimmit;
                }
                else
                    numText.text = currencyNum.ToString();
            }
        }
        else
        {
            // Once caught up, the time is reset and the start point is recorded for the next
            // change. A change that arrives mid-count keeps the old start and elapsed time, and
            // only the target changes.
            timeCount = 0;
            _currencyNum = currencyNum;
        }
    }
}
