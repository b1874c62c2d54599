/*
 * Runs a daily star panel. On Start it reads an ad cooldown from config, wires the open, close and
 * ad buttons, asks the server for the day's event and subscribes to game condition changes. The
 * server reply sets the star target and previews the first reward as a 3D fish or a decoration
 * sprite, then syncs progress from the daily star count condition. Each watched ad asks for a
 * condition update and starts a cooldown kept in PlayerPrefs. Once progress reaches the target,
 * the reward is claimed if it is not already collected. Update draws the cooldown and reloads
 * everything when the server's reset time passes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

// 每日活动
public class DailyStarUI : MonoBehaviour
{
    [SerializeField] private Button openBtn;

    [SerializeField] private Button bgCloseBtn;

    [SerializeField] private Button closeBtn;

    [SerializeField] private ActivityStarList starList;

    [SerializeField] private ActivityStarList starList_2;

    [SerializeField] private Text desText;

    [SerializeField] private Text countDownText_1;

    [SerializeField] private Text countDownText_2;

    [SerializeField] private Text itemNameText_1;
    [SerializeField] private Text itemNameText_2;

    [SerializeField] private Text meiliText;

    [SerializeField] private Text fishGoldText;

    [SerializeField] private Image currencyIcon;

    [SerializeField] private GameObject gob_panel;

    [SerializeField] private Button adBtn;

    [SerializeField] private GameObject gob_collected;

    [SerializeField] private Image decorationImage_1;
    [SerializeField] private Image decorationImage_2;

    [SerializeField] private Transform fishRoot_1;
    [SerializeField] private Transform fishRoot_2;

    private GameConditionData gameCondition;

    private ResEventDailyStar dailyStar;

    /// <summary>
    /// Unix time in seconds at which the ad button becomes usable again. Start loads it from
    /// PlayerPrefs, a watched ad moves it forward, and Update compares it with the current time.
    /// </summary>
    private long timeCount = 0;
    /// <summary>
    /// Cooldown in seconds added to the current time after each watched ad.
    /// </summary>
    private long adCd;
    /// <summary>
    /// PlayerPrefs key prefix; the player's UUId is appended so each account keeps its own
    /// cooldown.
    /// </summary>
    private const string dailyTimeCount = "dailyStarTimeCount";

    private void Start()
    {
        // long.Parse throws if the config text is not numeric, and that would stop the rest of
        // Start from running.
        adCd = long.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(159).configure);
        openBtn.AddListener(() =>
        {
            gob_panel.SetActive(true);
            // Scale goes back to one before the punch, because Close leaves the panel at 0.8.
            gob_panel.transform.localScale = Vector3.one;
            gob_panel.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);
        });

        bgCloseBtn.AddListener(() =>
        {
            Close();
        });

        closeBtn.AddListener(() =>
        {
            Close();
        });
        adBtn.AddListener(AdBtnClick);

        // The reply is handled in ResponseGameCondition. Until it arrives dailyStar is null, so
        // neither OnGameConditionChanged nor Update touches progress.
        RequestEventDailyStar();
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnGameConditionChanged;

        // With no stored value the default is the current time, so CurUnixTime - timeCount is 0
        // and the ad button is usable at once.
        timeCount = long.Parse(PlayerPrefs.GetString(dailyTimeCount + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime)));
        desText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(DataManagerBase<ActivityDataManager, ActivityVO>.Instance.GetActivityData(1).desc);
    }

    /// <summary>
    /// Shrinks the panel to 0.8 over 0.2 seconds and only deactivates it when the tween completes.
    /// </summary>
    private void Close()
    {
        gob_panel.transform.localScale = Vector3.one;
        gob_panel.transform.DOScale(Vector3.one * 0.8f, 0.2f).OnComplete(() =>
            {
                gob_panel.SetActive(false);
            });
    }

    private void OnGameConditionChanged(GameConditionData condition)
    {
        // Only the daily star count condition (type 8, param 1) counts, and only after the event
        // data is loaded, since the comparison needs dailyStar.Star.
        if (condition.ConditionType == 8 && condition.ConditionParam == 1 && null != dailyStar)
        {
            gameCondition = condition;
            starList.CurrentNum = gameCondition.Value;
            starList_2.CurrentNum = gameCondition.Value;
            // With Star = 5, values 0 to 4 keep the ad button showing, while 5 or more moves on to
            // collecting.
            if (gameCondition.Value >= dailyStar.Star)
            {
                if (!AquariumMainGame.Instance.IsActivityCollect(dailyStar.DailyId))
                {
                    // Builds a reward claim for this day's DailyId with delivery enabled.
                    ReqMissionRewardCollect req = new ReqMissionRewardCollect()
                    {
                        TypeId = 2,
                        MissionId = dailyStar.DailyId,
                        DeliveryEnabled = true
                    };
                    AquariumMainGame.Instance.RequestRewardCollect(req, () =>
                    {
                        adBtn.gameObject.SetActive(false);
                        gob_collected.SetActive(true);


                        AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.DailyStarCount, 0, 1, null);
                        // The result popup shows only the first reward entry, with amount 1,
                        // however many rewards the event lists.
                        UIWindowManager.Instance.NiudanResultUI.Open(new MoneyShow()
                        {
                            Type = dailyStar.Rewards[0].Category,
                            Currency = dailyStar.Rewards[0].Sn,
                            UniqueId = "",
                            Amount = 1
                        }, null);
                    });
                }
                else
                {
                    // Already collected: show the collected state without sending another claim.
                    adBtn.gameObject.SetActive(false);
                    gob_collected.SetActive(true);
                }

            }
            else
            {
                // Below target: the ad button stays visible so more stars can be earned.
                adBtn.gameObject.SetActive(true);
                gob_collected.SetActive(false);
            }
        }
    }

    private void Update()
    {
        // NextResetTime is compared with CurMillisecond, so it is in milliseconds, while the ad
        // cooldown uses Unix seconds. Clearing dailyStar first stops this branch from firing every
        // frame while the query runs; when the condition query returns, the event is requested
        // again.
        if (null != dailyStar && dailyStar.NextResetTime < TimeManager.Instance.CurMillisecond)
        {
            DebugUtil.LogError("重置时间：" + dailyStar.NextResetTime);
            dailyStar = null;
            AquariumMainGame.Instance.GameConditionManager.RequestGameConditionQuery(() =>
            {
                RequestEventDailyStar();
            });
        }

        if (null != dailyStar)
        {
            // The countdown only matters while the target is not reached; a null gameCondition
            // counts as no progress.
            if (null == gameCondition || gameCondition.Value < dailyStar.Star)
            {

                // The cooldown is over once the current time has reached timeCount.
                if (TimeManager.Instance.CurUnixTime - timeCount >= 0)
                {
                    adBtn.interactable = true;
                    countDownText_1.text = "";
                    countDownText_2.text = "";
                }
                else
                {
                    adBtn.interactable = false;
                    // Seconds left, shown as mm:ss. For example 125 gives "02:05"; minutes are not
                    // capped, so 3700 gives "61:40".
                    long num = timeCount - TimeManager.Instance.CurUnixTime;
                    countDownText_1.text = string.Format("{0:D2}:{1:D2}", num / 60, num % 60);
                    countDownText_2.text = string.Format("{0:D2}:{1:D2}", num / 60, num % 60);
                }
                // Returning here skips the clearing below, which runs when there is no event data
                // or the target is reached.
                return;
            }

        }
        countDownText_1.text = ""; countDownText_2.text = "";
    }

    // 请求每日活动
    private void RequestEventDailyStar()
    {
        ReqEventDailyStar req2 = new ReqEventDailyStar();
        // The request goes out as message 767, and the callback passes the raw reply to
        // ResponseGameCondition.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(767, req2, (msg) =>
        {
            ResponseGameCondition(msg);
        });
    }

    private void ResponseGameCondition(ResponseMessage msg)
    {
        // A non-zero status is ignored and dailyStar keeps its value; after a reset that value is
        // null, so the panel stays idle until a later request succeeds.
        if (msg.status == 0)
        {
            dailyStar = (ResEventDailyStar.Descriptor.Parser.ParseFrom(msg.data) as ResEventDailyStar);

            // Both star lists use the event's star target as their limit.
            starList.NumLimmit = dailyStar.Star;
            starList_2.NumLimmit = dailyStar.Star;


            DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(dailyStar.Rewards[0].Category);

            // Indexing Rewards[0] requires at least one reward. Category 2 shows a decoration and
            // 3 shows a fish; any other category leaves the previous preview as it was.
            switch (dailyStar.Rewards[0].Category)
            {
                case 2:
                    ShowDecoration(dailyStar.Rewards[0].Sn);
                    break;
                case 3:
                    ShowFish(dailyStar.Rewards[0].Sn);
                    break;
            }


            // Reads the cached condition; null means no progress has been recorded yet.
            gameCondition = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.DailyStarCount, 1);

            if (null == gameCondition)
            {
                starList.CurrentNum = 0;
                starList_2.CurrentNum = 0;
                adBtn.gameObject.SetActive(true);
                gob_collected.SetActive(false);
            }
            else
            {
                // Goes through the change handler, so a target already reached when the data loads
                // still triggers the claim or the collected state.
                OnGameConditionChanged(gameCondition);
            }
        }
    }

    private void OnEnable()
    {
        // Unity stops coroutines when the object is deactivated, so ReleaseBtn may never run;
        // clearing the flag here keeps a stale value from blocking the ad button.
        adPlaying = false;
    }

    /// <summary>
    /// Hides the decoration images, builds two fish previews (the second 1.4 times larger), sets
    /// both name texts and fills the revenue and charm display.
    /// </summary>
    private void ShowFish(int id)
    {
        FishItemData data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(id);

        decorationImage_1.gameObject.SetActive(false);
        decorationImage_2.gameObject.SetActive(false);

        CreateFish(fishRoot_1, data, new Vector3(0, -90, 0), 1);

        CreateFish(fishRoot_2, data, new Vector3(0, -90, 0), 1.4f);

        itemNameText_1.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);
        itemNameText_2.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);

        SetCurrencyNum(data);
    }

    /// <summary>
    /// Clears the root, instantiates the fish prefab loaded from Resources through the model
    /// table's path, and places it using the fish's yupu offsets. FishMove is disabled so the fish
    /// stays in place, and every mesh and skinned-mesh object is moved to layer 5, Unity's built-in
    /// UI layer.
    /// </summary>
    private void CreateFish(Transform fishRoot, FishItemData data, Vector3 enulerAngles, float scale = 1)
    {
        Utility.DestoryAllChild(fishRoot);
        GameObject gob_fb = Instantiate(Resources.Load<GameObject>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.model).model), fishRoot);
        // The final scale is the fish's yupuScale times the preview factor; for example a
        // yupuScale of 2 with scale 1.4 gives 2.8.
        gob_fb.transform.localScale = Vector3.one * data.yupuScale * scale;
        gob_fb.transform.localPosition = new Vector3(data.yupuX, data.yupuY, 0);
        Debug.Log(gob_fb.transform.localPosition);
        gob_fb.transform.localEulerAngles = enulerAngles;
        // GetComponent returns null if the prefab has no FishMove, and then this line throws.
        gob_fb.GetComponent<FishMove>().enabled = false;

        var meshArrays = gob_fb.GetComponentsInChildren<MeshRenderer>();

        foreach (var child_mesh in meshArrays)
        {
            // The layer is set on each renderer's own object rather than only on the root, so
            // nested parts render on the UI layer too.
            child_mesh.gameObject.layer = 5;
        }

        var skinMeshArrays = gob_fb.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (var child_skinMesh in skinMeshArrays)
        {
            child_skinMesh.gameObject.layer = 5;
        }
    }

    /// <summary>
    /// Removes any fish preview first so it does not stay behind the decoration sprite; the second
    /// image is 1.4 times larger.
    /// </summary>
    private void ShowDecoration(int id)
    {
        Utility.DestoryAllChild(fishRoot_1);
        Utility.DestoryAllChild(fishRoot_2);
        ItemData data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(id);

        decorationImage_1.gameObject.SetActive(true);
        decorationImage_2.gameObject.SetActive(true);

        Sprite icon = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);

        decorationImage_1.sprite = icon;
        // SetNativeSize takes the size from the sprite's pixels, and scaleShop then multiplies
        // that size.
        decorationImage_1.SetNativeSize();
        decorationImage_1.transform.localScale = Vector3.one * data.scaleShop;

        decorationImage_2.sprite = icon;
        decorationImage_2.SetNativeSize();
        decorationImage_2.transform.localScale = Vector3.one * data.scaleShop * 1.4f;

        itemNameText_1.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);
        itemNameText_2.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);

        SetDecorationCurrencyNum(data);
    }

    /// <summary>
    /// The first positive revenue field picks the icon: 100, then 109, then 108. If all three are
    /// zero, the icon and gold text keep their previous values, but charm is still updated. For
    /// example moneyRevenue 0 and moneyRevenue2 12.7 give icon 109 and the number 12, because the
    /// (int) cast drops the fraction.
    /// </summary>
    private void SetCurrencyNum(FishItemData data)
    {
        if (data.moneyRevenue > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(100);
            fishGoldText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)data.moneyRevenue);
        }
        else if (data.moneyRevenue2 > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(109);
            fishGoldText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)data.moneyRevenue2);
        }
        else if (data.moneyRevenue3 > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(108);
            fishGoldText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)data.moneyRevenue3);
        }

        meiliText.text = data.charmValue.ToString();
    }

    /// <summary>
    /// Applies the same priority and fallback as SetCurrencyNum, using the item table's fields.
    /// </summary>
    private void SetDecorationCurrencyNum(ItemData data)
    {
        if (data.moneyRevenue > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(100);
            fishGoldText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)data.moneyRevenue);
        }
        else if (data.moneyRevenue2 > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(109);
            fishGoldText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)data.moneyRevenue2);
        }
        else if (data.moneyRevenue3 > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(108);
            fishGoldText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)data.moneyRevenue3);
        }
        meiliText.text = data.charmValue.ToString();
    }

    /// <summary>
    /// Stays true while an ad is pending and for one second after a watched ad.
    /// </summary>
    private bool adPlaying = false;

    /// <summary>
    /// Blocks repeat clicks while the flag is set; only the ReleaseBtn coroutine (after a watched ad)
    /// or a failed ad clears it, apart from OnEnable.
    /// </summary>
    private void AdBtnClick()
    {
        if (adPlaying)
        {
            return;
        }
        adPlaying = true;
        // The button is disabled and the countdown texts hidden while the ad plays.
        adBtn.interactable = false;
        countDownText_1.gameObject.SetActive(false);
        countDownText_2.gameObject.SetActive(false);
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Null, r =>
        {
            countDownText_1.gameObject.SetActive(true);
            countDownText_2.gameObject.SetActive(true);
            if (r)
            {
                // Example: with a current time of 1000 and adCd 300, the button unlocks at 1300.
                // Saving it to PlayerPrefs keeps the cooldown across restarts.
                timeCount = TimeManager.Instance.CurUnixTime + adCd;
                PlayerPrefs.SetString(dailyTimeCount + AquariumMainGame.Instance.UUId, timeCount.ToString());
                // Asks the condition manager to update the daily star count; when the change
                // arrives through OnGameConditionChanged, progress is redrawn and a claim may
                // follow.
                AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.DailyStarCount, 1, 1, null);
                // adBtn stays non-interactable here; Update turns it back on only when the
                // cooldown ends.
                StartCoroutine(ReleaseBtn());
            }
            else
            {
                // A failed or skipped ad releases the button at once and starts no cooldown.
                adPlaying = false;
                adBtn.interactable = true;
            }
        });
    }

    /// <summary>
    /// Keeps adPlaying set for one second so quick repeat clicks right after a watched ad are
    /// ignored.
    /// </summary>
    private IEnumerator ReleaseBtn()
    {
        yield return new WaitForSeconds(1);
        adPlaying = false;
    }
}
