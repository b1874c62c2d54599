/*
 * Offers an ad-for-currency button with a use limit and a cooldown kept in PlayerPrefs. Start
 * reads the reward amount, the limit and the cooldown from config and restores the unlock time. A
 * click locks the window manager and plays an ad; on success it requests a currency change for
 * 109, plays a five-coin flying effect and moves the unlock time forward. Update shows the limit
 * marker, a countdown or the remaining-uses text each frame.
 */
using System;
using System.Collections;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

// 普通扭蛋机
public class NiudanItemUI : MonoBehaviour
{
    [SerializeField] private Button btnConfirm;

    [SerializeField] private Text infoText;

    [SerializeField] private GameObject gob_numLess;

    private int collectLimmit; // 当前次数限制

    private int currentNum;

    private GameConditionData gameConditionData;

    /// <summary>
    /// Unix time in seconds at which the button unlocks again.
    /// </summary>
    private long timeCount = 0;
    private long cd;

    private string leftNumStr;

    private int rewardNum;

    [SerializeField] private AnimationCurve curve;

    [SerializeField] private Transform target;
    [SerializeField] private Transform end;
    [SerializeField] private Transform start;

    /// <summary>
    /// The player's UUId is appended, so each account keeps its own cooldown.
    /// </summary>
    private string timeCountKey = "timeCountKey";

    private void Start()
    {
        btnConfirm.AddListener(ConfirmBtnClick);
        leftNumStr = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1464);
        rewardNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(115).configure);
        collectLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(108).configure);
        // All three config values are parsed with Parse, which throws if the text is not numeric.
        cd = long.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(109).configure);

        currentNum = null == gameConditionData ? 0 : gameConditionData.Value;


        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnGameConditionDataChanged;

        // With no stored value the default is the current time, so the button is available right
        // away.
        timeCount = long.Parse(PlayerPrefs.GetString(timeCountKey + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime)));
    }

    private void OnGameConditionDataChanged(GameConditionData gameConditionData)
    {
    }

    private void ConfirmBtnClick()
    {
        // The UI is locked for the whole ad; the callback calls Open on the window manager
        // whatever the result.
        UIWindowManager.Instance.Lock();
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Diamond, r =>
        {
            UIWindowManager.Instance.Open();
            if (r)
            {
                // The cooldown starts as soon as the money request is sent; the coin effect waits
                // for the request's completion callback.
                AquariumMainGame.Instance.RequestMoneyChange(109, rewardNum, () => StartCoroutine(CreateEffect()));
                timeCount = TimeManager.Instance.CurUnixTime + cd;
                PlayerPrefs.SetString(timeCountKey + AquariumMainGame.Instance.UUId, Convert.ToString(timeCount));
            }
        });
    }

    private void Update()
    {
        // The limit check comes first, so once the limit is reached no countdown is shown.
        if (collectLimmit <= currentNum)
        {
            infoText.text = "";
            gob_numLess.SetActive(true);
            btnConfirm.gameObject.SetActive(false);
            return;
        }
        if (timeCount > TimeManager.Instance.CurUnixTime)
        {
            long num = timeCount - TimeManager.Instance.CurUnixTime;
            // Remaining seconds as mm:ss; for example 90 gives "01:30".
            infoText.text = string.Format("{0:D2}:{1:D2}", num / 60, num % 60);
            btnConfirm.interactable = false;
            gob_numLess.SetActive(false);
            btnConfirm.gameObject.SetActive(true);
        }
        else
        {
            btnConfirm.interactable = true;
            gob_numLess.SetActive(false);
            btnConfirm.gameObject.SetActive(true);
            // leftNumStr gets the remaining uses and the limit; with a limit of 5 and 2 used, it
            // receives 3 and 5.
            infoText.text = string.Format(leftNumStr, collectLimmit - currentNum, collectLimmit);
        }
    }

    private IEnumerator CreateEffect()
    {
        // Spawns five copies 0.1 seconds apart, each with a sound. Each moves from start to end
        // over 1.2 seconds along the curve and is destroyed when it arrives.
        for (int i = 0; i < 5; i++)
        {
            var _target = Instantiate(target, UIWindowManager.Instance.EffectRoot);
            _target.gameObject.SetActive(true);
            _target.position = start.position;
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(213).sound);
            _target.DOMove(end.position, 1.2f).SetEase(curve).OnComplete(() =>
            {
                Destroy(_target.gameObject);
            });
            yield return new WaitForSeconds(0.1f);
        }
    }
}
