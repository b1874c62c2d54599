/*
 * Offline-earnings popup: Open shows only after the guide is complete and when there is a positive
 * offline reward, and it displays the time away and the gold amount. Either button disables both
 * buttons and runs a coroutine. The coroutine flies five gold icons from the pig to the target,
 * closes the view, and then asks the server for the offline reward. When the server replies, the
 * normal button credits the shown gold. The ad button first needs a successful ad, then credits
 * the gold times a configured rate. A failed ad re-enables both buttons.
 */
using Protobuf;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class OutlineTipsUI : UIBaseView
{
    [SerializeField]
    private Button adRewardBtn;
    [SerializeField]
    private Button normalRewardBtn;
    [SerializeField]
    private Text outlineTime;
    [SerializeField]
    private Text fishReward;
    [SerializeField]
    private Text goldReward;
    [SerializeField] private Text collectGoldReward;
    [SerializeField] private Text collectDiamondReward;
    [SerializeField]
    private GameObject gob_gold;
    [SerializeField]
    private Transform target;
    [SerializeField]
    private Transform pigTrans;

    protected override void Start()
    {
        adRewardBtn.AddListener(AdRewardBtnClick,7);
        normalRewardBtn.AddListener(NormalAward,7);
    }


    /// <summary>
    /// Set in Open and read later in the reward callbacks, so the amount credited is the one shown
    /// when the popup opened.
    /// </summary>
    int addGold;
    int addFishGold;
    public override void Open()
    {
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
            return;
        addGold = AquariumMainGame.Instance.OfflineReward;
        // Returns before base.Open, so with no reward the view stays hidden.
        if (addGold <= 0) return;
        base.Open();
        long offlineMinutes = AquariumMainGame.Instance.OfflineMinutes;
        // Under an hour the time is shown in minutes; otherwise it is in whole hours with the
        // remainder dropped, e.g. 135 minutes shows 2.
        if (offlineMinutes < 60) {
            outlineTime.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(49) + "<color=#05AA9F>" + offlineMinutes + "</color>" + DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(288);    
        } else
        {
            outlineTime.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(49) + "<color=#05AA9F>" + (offlineMinutes / 60) + "</color>" + DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(289);
        }
        goldReward.text = "x" + addGold.ToString();
    }

    private void NormalAward()
    {
        // Both buttons go inactive at once so a second click cannot start another coroutine and
        // reward request.
        adRewardBtn.interactable = false;
        normalRewardBtn.interactable = false;
        StartCoroutine(ShowEffectIE(() =>
        {
            AquariumMainGame.Instance.ReqOfflineReward(() =>
            {
                AquariumMainGame.Instance.ProductGold += addGold;
            });
        }));
    }

    protected override void OnCloseComplete()
    {
    }

    private void AdRewardBtnClick()
    {
        adRewardBtn.interactable = false;
        normalRewardBtn.interactable = false;
        // A failed or skipped ad re-enables both buttons so the player can choose again; only
        // success leads to the multiplied reward.
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Null, (result) =>
        {
            if (result)
            {
                OfflineReward();
            }
            else
            {
                adRewardBtn.interactable = true;
                normalRewardBtn.interactable = true;
            }
        });
    }

    void ShowEffect(GameObject go, Transform moveToTrans, Vector3 scale, int soundId = 0)
    {
        go.SetActive(true);
        go.transform.SetParent(UIWindowManager.Instance.transform);
        go.AddComponent<MoveToTargetPos>().Move(moveToTrans, 1, scale, soundId);
    }
    /// <summary>
    /// Spawns five coins 0.1 seconds apart (about half a second in all), then closes the view
    /// before invoking the callback, so the reward request goes out after the animation.
    /// </summary>
    IEnumerator ShowEffectIE(System.Action callback)
    {
        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForSeconds(0.1f);
            GameObject droneObj = Utility.NewGameUIKeepPrefReal(gob_gold, pigTrans);
            ShowEffect(droneObj, target, Vector3.one, 24);
        }
        Close();
        callback?.Invoke();
    }


    void OfflineReward()
    {
        StartCoroutine(ShowEffectIE(() =>
        {
            AquariumMainGame.Instance.ReqOfflineReward(() =>
            {
                // Parsed with the invariant culture so the decimal separator is always '.',
                // whatever the device locale. Example: addGold 300 with rate "2.5" credits 750;
                // the int cast truncates any fraction.
                float rate = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(98).configure, System.Globalization.CultureInfo.InvariantCulture);
                AquariumMainGame.Instance.ProductGold += (int)(addGold * rate);
            });
        }));
    }
}
