/*
 * Fills a diamond store linearly over time up to a per-room cap and pays it out after a rewarded
 * ad. The whole fill state is one timestamp, lastCollectTime, which is the Unix time at which the
 * store becomes full. It is saved in PlayerPrefs under a key joined with the player's UUId. Update
 * derives currentGold from the time left, CollectDiamond pays out and pushes the full time one
 * period ahead, and InitCurrencyData rescales the timestamp when a scene unlock changes the room.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 钻石产出
/// </summary>
public class DiamondCollect : MonoBehaviour
{
    [SerializeField] Button btn_collect;
    [SerializeField] Text goldNumText;
    [SerializeField] Text tittleText;
    [SerializeField] Transform goldEnd;
    [SerializeField] Transform goldEffect;
    [SerializeField] AnimationCurve curve;
    [SerializeField] GameObject gob_full;
    int goldMax;//上限
    int fullTime;//每日时间
    /// <summary>
    /// The moment the store will be full, not the time of the last collection.
    /// </summary>
    long lastCollectTime;
    string fullStr;
    string unfullStr;
    const string CollectTimeStr = "CollectTimeStr";

    int currentGold;//当前钻石

    #region push data
    Color color = new Color(1f, 0.3f, 0.3f);
    #endregion
    void Start()
    {
        fullStr = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(415);
        unfullStr = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(414);
        btn_collect.AddListener(CollectDiamond, MASK_TYPE.GLOBAL);
        AquariumMainGame.Instance.OnSceneUnlocked += InitCurrencyData;
        var room = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID);
        goldMax = room.moneyCan1Max;
        fullTime = room.moneyCanMaxTime;
        lastCollectTime = long.Parse(PlayerPrefs.GetString(CollectTimeStr + AquariumMainGame.Instance.UUId, "0"));
        // When nothing is stored, the store starts empty and becomes full one fullTime later.
        if (lastCollectTime == 0)
        {
            lastCollectTime = TimeManager.Instance.CurUnixTime + fullTime;
            PlayerPrefs.SetString(CollectTimeStr + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime + fullTime));
        }
    }
    private void Update()
    {
        if (lastCollectTime > TimeManager.Instance.CurUnixTime)
        {
            var timeLeft = lastCollectTime - TimeManager.Instance.CurUnixTime;
            // With fullTime 3600, goldMax 100 and 900 s left, percent is 0.75 and the store shows
            // 75/100.
            var percent = 1 - (float)timeLeft / fullTime;
            currentGold = (int)Mathf.Lerp(0, goldMax, percent);
            goldNumText.text = currentGold + "/" + goldMax;
            tittleText.text = unfullStr;
            tittleText.color = Color.white;
            gob_full.SetActive(false);
        }
        else
        {
            goldNumText.text = goldMax + "/" + goldMax;
            currentGold = goldMax;
            gob_full.SetActive(true);
            tittleText.text = fullStr;
            tittleText.color = color;
        }
    }
    /// <summary>
    /// Keeps the accrued amount when room limits change. It converts the amount under the old cap
    /// into a fraction of the new cap, then sets the full time to that remaining fraction of the
    /// new period. With an old cap of 100, 60 accrued and a new cap of 200 over 7200 s, percent is
    /// 0.3 and the store is full in 5040 s. The old goldMax and fullTime are used before they are
    /// overwritten at the end, so the order of these lines matters.
    /// </summary>
    private void InitCurrencyData()
    {
        var room = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID);
        var timeLeft = lastCollectTime - TimeManager.Instance.CurUnixTime;
        float percent;
        if (timeLeft > 0)
        {
            percent = 1 - (float)timeLeft / fullTime;
            percent = Mathf.Lerp(0, goldMax, percent) / room.moneyCan1Max;
        }
        else
        {
            percent = goldMax / (float)room.moneyCan1Max;
        }
        PlayerPrefs.SetString(CollectTimeStr + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime + (int)(room.moneyCanMaxTime * (1f - percent))));
        lastCollectTime = TimeManager.Instance.CurUnixTime + (int)(room.moneyCanMaxTime * (1f - percent));
        goldMax = room.moneyCan1Max;
        fullTime = room.moneyCanMaxTime;
    }
    /// <summary>
    /// An empty store plays sound 34 and stops here. Otherwise the button is locked while the ad
    /// plays and unlocked whether or not the ad succeeds. currentGold is read when the callback
    /// runs, not at the tap.
    /// </summary>
    void CollectDiamond()
    {
        if (currentGold <= 0)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
            return;
        }
        btn_collect.interactable = false;
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.CurrencyKeep, result =>
        {
            if (result)
            {
                AquariumMainGame.Instance.RequestMoneyChange(100, currentGold);
                StartCoroutine(CreateEffect(goldEffect, goldEnd));
                PlayerPrefs.SetString(CollectTimeStr + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime + fullTime));
                lastCollectTime = TimeManager.Instance.CurUnixTime + fullTime;
            }
            btn_collect.interactable = true;
        });
    }
    /// <summary>
    /// 生成飞出去的图标
    /// </summary>
    /// <param name="end">飞取的位置</param>
    IEnumerator CreateEffect(Transform effectTrans, Transform end)
    {
        // Spawns five icons 0.1 s apart; each flies for 1.2 s along the curve and is destroyed
        // when it arrives.
        for (int i = 0; i < 5; i++)
        {
            var _target = Instantiate(effectTrans, UIWindowManager.Instance.EffectRoot);
            _target.gameObject.SetActive(true);
            _target.position = transform.position;
            SingleTonBase<AudioController>.Instance.SoundPlay("Audio/jinbi", 0.5f);
            _target.DOMove(end.position, 1.2f).SetEase(curve).OnComplete(() =>
            {
                Destroy(_target.gameObject);
            });
            yield return new WaitForSeconds(0.1f);
        }
    }
}
