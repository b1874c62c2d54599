/*
 * Shows one daily-mission reward tier and moves it between three states: not reached, ready to
 * collect, and collected. Two sources decide the state. One is a game condition keyed by ParamId
 * that records whether the reward was already claimed. The other is the shared mission progress
 * amount, compared with this tier's requirement. InitAwardNum sets the requirement and subscribes
 * to condition changes; after that, OnEnable, condition events and progress events all recompute
 * the state. Every change goes through the CurrentStatus setter, which switches the collected and
 * uncollected markers and the animator flag.
 */
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DailyMissionAward : MonoBehaviour
{
    public enum AwardStatus { UnComplete, UnCollected, Collected }

    [SerializeField] Image icon;
    [SerializeField] Button btn_collect;
    [SerializeField] GameObject gob_collected;
    [SerializeField] GameObject gob_uncollected;
    [SerializeField] Text awardNumText;
    [SerializeField] Text collectRequireText;
    [SerializeField] DailyMissionProgress missionProgress;    
    int collectRequire;
    [SerializeField]int ParamId;
    [SerializeField] Animator diamondAni;
    [SerializeField] DailyMissionUI dailyMissionUI;
    private int awardNum;
    private int awardType;

    /// <summary>
    /// Backing field; set it only through CurrentStatus so the markers and the animator stay in
    /// step with it.
    /// </summary>
    private AwardStatus currentStatus;
    public AwardStatus CurrentStatus
    {
        get
        {
            return currentStatus;
        }
        set
        {
            // Reaching UnCollected also raises the MissionComplete flag on the shared condition
            // manager; the other two states leave that flag untouched.
            currentStatus = value;
            switch (currentStatus)
            {
                case AwardStatus.UnComplete:
                    gob_collected.SetActive(false);
                    gob_uncollected.SetActive(false);
                    diamondAni.SetBool("state", false);
                    break;
                case AwardStatus.UnCollected:
                    gob_collected.SetActive(false);
                    gob_uncollected.SetActive(true);
                    AquariumMainGame.Instance.GameConditionManager.MissionComplete = true;
                    diamondAni.SetBool("state", true);
                    break;
                case AwardStatus.Collected:
                    gob_collected.SetActive(true);
                    gob_uncollected.SetActive(false);
                    diamondAni.SetBool("state", false);
                    break;
                default:
                    break;
            }
        }
    }

    private void OnEnable()
    {
        diamondAni.SetBool("state", CurrentStatus== AwardStatus.UnCollected);
        // A claim record with Value above 0 wins over progress. Otherwise progress decides: Amount
        // 40 against a requirement of 30 gives UnCollected, and 20 gives UnComplete.
        // collectRequire stays 0 until InitAwardNum sets it.
        GameConditionData gameCondition = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.MissionRewardCount,ParamId);
        if (gameCondition != null && gameCondition.Value > 0)
        {
            CurrentStatus = AwardStatus.Collected;
        }
        else
        {
            if(missionProgress.Amount >= collectRequire)
            {
                CurrentStatus = AwardStatus.UnCollected;
            }
            else
            {
                CurrentStatus = AwardStatus.UnComplete;
            }
        }
    }

    /// <summary>
    /// Fills in the icon, amount and requirement text, then works out the starting state the same
    /// way OnEnable does before subscribing to condition changes.
    /// </summary>
    public void InitAwardNum(int awardType, int awardNum, int require)
    {
        
        icon.sprite = Utility.GetCurrencyIcon(awardType);
        this.awardType = awardType;
        this.awardNum = awardNum;
        awardNumText.text = awardNum.ToString();
        collectRequireText.text = require.ToString();
        this.collectRequire = require;
        GameConditionData gameCondition = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.MissionRewardCount, ParamId);
        if (gameCondition != null && gameCondition.Value > 0 )
        {
            CurrentStatus = AwardStatus.Collected;
        }
        else
        {
            if (missionProgress.Amount >= collectRequire) 
            {
                CurrentStatus = AwardStatus.UnCollected;
            }
            else
            {
                CurrentStatus = AwardStatus.UnComplete;
            }
        }

        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnMissionConditionChanged;
    }

    private void Start()
    {
        btn_collect.AddListener(CollectAward);
        missionProgress.onAmountChange += OnAmountChanged;
    }

    private void OnMissionConditionChanged(GameConditionData condition)
    {
        // Only changes with type 10 and this award's ParamId are handled; a positive value marks
        // the reward claimed, and anything else falls back to the progress check.
        if (condition.ConditionType == 10 && condition.ConditionParam == ParamId)
        {
            if (condition.Value > 0)
            {
                CurrentStatus = AwardStatus.Collected;
            }
            else
            {
                if(missionProgress.Amount >= collectRequire)
                {
                    CurrentStatus = AwardStatus.UnCollected;
                }
                else
                {
                    CurrentStatus = AwardStatus.UnComplete;
                }
            }
        }
    }

    private void OnAmountChanged()
    {
        // Only a move from UnComplete to UnCollected plays the short punch on the collect button.
        if (missionProgress.Amount >= collectRequire)
        {
            if (CurrentStatus == AwardStatus.UnComplete)
            {
                CurrentStatus = AwardStatus.UnCollected;
                btn_collect.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1);
            }
        }
        else
        {
            CurrentStatus = AwardStatus.UnComplete;
        }
    }

    /// <summary>
    /// Clicks do nothing unless the reward is ready. The panel's confirm callback records the claim
    /// on the server and adds the currency once that update returns. It marks the tier Collected
    /// straight away, without waiting for the reply.
    /// </summary>
    private void CollectAward()
    {
        if (CurrentStatus == AwardStatus.UnCollected)
        {
            dailyMissionUI.OpenCollectPanel(awardType, awardNum, ()=> {
                AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.MissionRewardCount, ParamId, 1, () =>
                {
                    AquariumMainGame.Instance.RequestMoneyChange(awardType, awardNum, null);
                });
                CurrentStatus = AwardStatus.Collected;
            });
        }
    }

    private void Update()
    {
    }
}
