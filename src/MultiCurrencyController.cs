/*
 * Runs a three-state cycle for a timed bonus. CD waits until a cooldown time has passed and the
 * scene door is open, Wait shows a prompt for a fixed number of seconds, and Impact holds the
 * bonus until its end time. Confirming the prompt moves Wait to Impact; letting the prompt run
 * out, or Impact expiring, returns to CD through SetCDState. The bonus end time is kept in
 * PlayerPrefs under a per-user key, so Start can resume Impact after a restart or derive the next
 * cooldown from it. The whole machine stays frozen until the guide is complete.
 */
using UnityEngine;
using System;

public class MultiCurrencyController : SimpleStateMachineBehaviour
{
    [SerializeField]
    private D3SceneDoor sceneDoor;
    [SerializeField]
    private FrontDoorUI frontDoorUI;

    /// <summary>
    /// Loads the saved bonus end time once and caches it. When nothing is saved, it writes the
    /// current time, so a new user looks as if the bonus had just ended and Start takes the
    /// first-exploration path.
    /// </summary>
    private long LoseEffectTime
    {
        get
        {
            if (loseEffectTime == 0)
            {
                loseEffectTime = long.Parse(PlayerPrefs.GetString(CoolDownTimePref + AquariumMainGame.Instance.UUId, "0"));
                if (loseEffectTime == 0)//如果为0则重置时间】
                {
                    PlayerPrefs.SetString(CoolDownTimePref + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime));
                    loseEffectTime = TimeManager.Instance.CurUnixTime;
                }
            }
            return loseEffectTime;
        }
    }

    /// <summary>
    /// Unix time after which CD may advance; set by SetCDState and by Start.
    /// </summary>
    private long CoolDownTime { get; set; }

    public void SetCDState()            //进入CD状态
    {
        // For example, a cd of 600 at time 1000 makes CD wait until 1600.
        CoolDownTime = TimeManager.Instance.CurUnixTime + cd;
        SetState(STATE_CD);
    }

    #region ExploreSetting
    private const string STATE_CD = "STATE_CD";
    private const string STATE_WAIT = "STATE_WAIT";
    private const string STATE_IMPACT = "STATE_IMPACT";

    private const string CoolDownTimePref = "LastUseTime";

    private int duration;            //加成时间
    private int firstTimeLimmit;     //第一次探险限时
    private int waitTime;            //等候时间
    private int cd;                  //探险cd

    private long loseEffectTime;     //探险BUFF状态消除时间
    #endregion

    void Start()
    {
        #region LoadConfig
        // All four settings are parsed as int from config entries. duration and cd are added to
        // unix time, while waitTime is counted down with frame time.
        duration = int.Parse(ConfigueDataManager.Instance.GetConfigueData(138).configure);
        firstTimeLimmit = int.Parse(ConfigueDataManager.Instance.GetConfigueData(217).configure);
        waitTime = int.Parse(ConfigueDataManager.Instance.GetConfigueData(218).configure);
        cd = int.Parse(ConfigueDataManager.Instance.GetConfigueData(139).configure);
        #endregion

        #region Register
        RegisterState(STATE_CD, new StateCD(this));
        RegisterState(STATE_WAIT, new StateWait(this));
        RegisterState(STATE_IMPACT, new StateImpact(this));
        #endregion

        if (LoseEffectTime > TimeManager.Instance.CurUnixTime) //如果生效时间大于当前时间 说明处于Impact状态
        {
            SetState(STATE_IMPACT);
        }
        else
        {
            // The first exploration waits firstTimeLimmit; later ones wait what is left of cd since
            // the bonus ended, at least firstTimeLimmit. For example, firstTimeLimmit 300 and cd 600
            // with the bonus ended 100 s ago gives now + 500.
            long passTime = TimeManager.Instance.CurUnixTime - LoseEffectTime;
            CoolDownTime = TimeManager.Instance.CurUnixTime + (passTime == 0 ? firstTimeLimmit : Math.Max(firstTimeLimmit, cd - passTime));//第一次探险cd是min固定值
            SetState(STATE_CD);
        }
    }
    
    protected override void Update()
    {
        // Until the guide is complete no state Update runs, so Wait's countdown pauses, but the CD
        // and Impact deadlines keep passing in unix time.
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            return;
        }

        base.Update();
    }

    #region CD
    /// <summary>
    /// Does nothing on entry or exit; it only polls the cooldown deadline and the door.
    /// </summary>
    private class StateCD : ISimpleState
    {
        private MultiCurrencyController controller;
        public StateCD(MultiCurrencyController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            
        }
        public void Exit()
        {

        }
        public void Update()
        {
            if (controller.CoolDownTime <= TimeManager.Instance.CurUnixTime&& controller.sceneDoor.IsOpen)//探险cd结束且大门开门
            {
                controller.SetState(STATE_WAIT);
            }
        }
    }
    #endregion
    #region Wait
    /// <summary>
    /// Counts its own copy of waitTime down with frame time; the copy is reset on each Enter.
    /// </summary>
    private class StateWait : ISimpleState
    {
        private MultiCurrencyController controller;
        private float waitTime ;
        public StateWait(MultiCurrencyController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            waitTime = controller.waitTime;
            // Subscribed here and removed in Exit, so repeated visits to Wait do not stack
            // handlers.
            controller.frontDoorUI.OnMultiCurrencyConfirm += OnMultiCurrencyConfirm;
            controller.sceneDoor.CreateQifenzu();//出现弹框，等待玩家点击观看视频查看探险结果
        }

        private void OnMultiCurrencyConfirm()//探险结果
        {
            controller.sceneDoor.QifenzuMoveInRoom();
            controller.SetState(STATE_IMPACT);
        }
        public void Exit()
        {
            controller.frontDoorUI.OnMultiCurrencyConfirm -= OnMultiCurrencyConfirm;
        }
        public void Update()
        {
            waitTime -= UnityEngine.Time.deltaTime;
            if (waitTime < 0.0f&& !controller.frontDoorUI.AdQifenzuPause)//等候时间取消或结束 且不在暂停
            {
                controller.SetCDState();
                controller.sceneDoor.QifenzuMoveOut();
            }
        }
    }
    #endregion
    #region Impact
    /// <summary>
    /// Entry either starts a new bonus or resumes one that is still running.
    /// </summary>
    private class StateImpact : ISimpleState
    {
        private MultiCurrencyController controller;
        public StateImpact(MultiCurrencyController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            if (controller.LoseEffectTime <= TimeManager.Instance.CurUnixTime)//探险生效时上次计算的时间小于当前时间 则重置加成计时
            {
                // Writing PlayerPrefs and the cached field together keeps a restart in Impact
                // until the same end time; for example, duration 1800 at time 1000 ends at 2800.
                PlayerPrefs.SetString(CoolDownTimePref + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime + controller.duration));
                controller.loseEffectTime = TimeManager.Instance.CurUnixTime + controller.duration;
            }
        }
        public void Exit()
        {

        }
        public void Update()
        {
            if (controller.LoseEffectTime <= TimeManager.Instance.CurUnixTime)
            {
                controller.SetCDState();//如果探险加成状态到期，进入CD状态
            }
        }
    }
    #endregion
}
