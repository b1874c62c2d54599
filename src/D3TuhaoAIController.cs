/*
 * Drives one special visitor with a two-state machine. In the move state it walks to a random
 * point drawn from all of the scene's VisitPos lists. A click, forwarded through onClick, switches
 * it to the hurt state while hits remain. The hurt state pays out currency, plays the visit
 * animation and drops two extra coin effects, then returns to Move once the animation ends. Each
 * hit lowers hurtNum; when that reaches zero, or duration has run out, the next move heads to the
 * visitor's EndPos and the visitor destroys itself on arrival. The visitor calls Update every
 * frame to run the current state and count duration down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class D3TuhaoAIController : SimpleStateMachine
                                   , D3IAIController
{
    /// <summary>
    /// Reads duration in seconds, the hit count and the per-hit currency amount from config and
    /// room data. The config hit count replaces the field default of 10. poses merges every list in
    /// scene.VisitPos so Move picks uniformly across all of them.
    /// </summary>
    public D3TuhaoAIController(D3Scene scene)
    {
        this.scene = scene;
        poses = new List<Transform>();
        foreach (var item in scene.VisitPos)
        {
            poses.AddRange(item.Value);
        }
        // Invariant culture makes a "." decimal parse the same way under any device locale.
        duration = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(200).configure, System.Globalization.CultureInfo.InvariantCulture);
        hurtNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(199).configure);
        currencyNum = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID).tuhao;
    }

    private D3Visitor visitor;
    public const string STATE_HURT = "STATE_HURT";
    public const string STATE_MOVE = "STATE_MOVE";
    private D3Scene scene;
    private Vector3 targetPos;
    private Action onClick;
    private List<Transform> poses;
    private int currencyNum;
    /// <summary>
    /// Registers both states, so it must run before Move or Hurt. Enabling the child collider makes
    /// this visitor clickable, unlike the ordinary and bus visitors.
    /// </summary>
    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<BoxCollider>().enabled = true;
        // The lambda reads onClick at click time, so a click reaches Hurt only while the move
        // state has it subscribed; clicks during the hurt state are dropped.
        visitor.OnVisitorClickedAction += () => { onClick?.Invoke(); };
        RegisterState(STATE_HURT, new D3ThiefHurt(this));
        RegisterState(STATE_MOVE, new D3ThiefMove(this));
        Move();
        // The guide stays visible until hurtNum falls to 10 or below in the hurt state.
        visitor.OpenHideGuide(true);
    }
    /// <summary>
    /// Entered once per accepted click; it stays until the visit animation has finished and both
    /// delayed coin effects have been spawned.
    /// </summary>
    private class D3ThiefHurt : ISimpleState
    {
        public D3ThiefHurt(D3TuhaoAIController controller)
        {
            this.controller = controller;
        }
        D3TuhaoAIController controller;
        float addInterval;
        int addNum;
        bool visitEnd;
        /// <summary>
        /// Faces down, starts the visit animation, shows emote 0 and pays currencyNum gold at a
        /// point jittered up to 0.5 units on x and z around the sprite.
        /// </summary>
        public void Enter()
        {
            controller.visitor.SetForward(D3Visitor.Forward.down);
            controller.visitor.Visit();
            controller.visitor.SetBiaoqing(0);
            controller.visitor.onVisitEnd += OnVisitEnd;
            SingleTonBase<CoinManager>.Instance.CollectCoin(controller.visitor.SpritePos()
            + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)),
            controller.currencyNum, Coin.CurrencyType.Gold);
            // For example, with 3 hits left this click leaves 2. At zero, Hurt refuses to enter
            // this state again, so the block below runs only once.
            controller.hurtNum--;
            if (controller.hurtNum <= 10)
            {
                controller.visitor.OpenHideGuide(false);
            }
            if (controller.hurtNum <= 0)
            {
                GameEventManager.Instance.CloseEventBtn();
                TalkingDataGameAnalyticsSDK.HitTheRichCount();
            }
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(231).sound, 1f, false);
            // Queues two follow-up coin effects that carry an amount of 0, so only the first
            // payout adds currency.
            addNum = 2;
            visitEnd = false;
            addInterval = 0;
        }
        void OnVisitEnd()
        {
            visitEnd = true;
        }
        public void Exit()
        {
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }
        /// <summary>
        /// Spawns the queued coins about 0.1 s apart; at 60 fps addInterval passes 0.1 on the 7th
        /// frame (7 × 0.0167 ≈ 0.117). Only after both are out and onVisitEnd has fired does it
        /// call Move, which leaves this state and unsubscribes OnVisitEnd.
        /// </summary>
        public void Update()
        {
            if (addNum > 0)
            {
                addInterval += Time.deltaTime;
                if (addInterval > 0.1f)
                {
                    addInterval = 0;
                    addNum--;
                    SingleTonBase<AudioController>.Instance.SoundPlay("Audio/jinbi", 0.5f, false);
                    SingleTonBase<CoinManager>.Instance.CollectCoin(controller.visitor.SpritePos()
                    + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)),
                    0, Coin.CurrencyType.Gold);
                }
            }
            else if (visitEnd)
            {
                controller.Move();
            }
        }
    }
    int hurtNum = 10;
    /// <summary>
    /// Ignores clicks once the hits are used up, so the final exit walk cannot be interrupted.
    /// </summary>
    public void Hurt()
    {
        if (hurtNum > 0)
        {
            SetState(STATE_HURT);
        }
    }
    /// <summary>
    /// Checks in priority order: spent hits first, which also disables the collider so no further
    /// clicks arrive; then an expired duration; otherwise it walks to the target chosen by Move.
    /// When destroy is set, arrival removes the visitor.
    /// </summary>
    class D3ThiefMove : ISimpleState
    {
        public D3ThiefMove(D3TuhaoAIController controller)
        {
            this.controller = controller;
        }

        D3TuhaoAIController controller;
        bool destroy;
        public void Enter()
        {
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.onClick += controller.Hurt;
            if (controller.hurtNum <= 0)
            {
                controller.visitor.GetComponentInChildren<BoxCollider>().enabled = false;
                controller.visitor.MoveTo(controller.visitor.EndPos);
                destroy = true;
            }
            else
                if (controller.duration <= 0)
            {
                controller.visitor.MoveTo(controller.visitor.EndPos);
                destroy = true;
            }
            else
                controller.visitor.MoveTo(controller.targetPos);
        }
        /// <summary>
        /// When the idle animation loop completes, the agent resumes toward its existing
        /// destination.
        /// </summary>
        void OnIdleEnd()
        {
            controller.visitor.Move();
        }
        /// <summary>
        /// D3Visitor raises this when within its arrival tolerance. Normally it picks a new random
        /// target; after an exit walk it destroys the visitor instead.
        /// </summary>
        public void OnVisitorMoveEnd()
        {
            if (destroy)
            {
                controller.visitor.Destroy();
            }
            else
                controller.Move();
        }
        public void Exit()
        {
            controller.visitor.onIdleEnd -= OnIdleEnd;
            controller.visitor.onVisitorMoveEnd -= OnVisitorMoveEnd;
            controller.onClick -= controller.Hurt;
        }

        public void Update()
        {
        }
    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so any index from 0 to Count-1 can come
    /// out. An empty poses list makes the indexer throw.
    /// </summary>
    public void Move()
    {
        targetPos = poses[UnityEngine.Random.Range(0, poses.Count)].position;
        SetState(STATE_MOVE);
    }
    /// <summary>
    /// duration counts down in every state but is only checked when the move state is entered, so
    /// expiry takes effect at the next move.
    /// </summary>
    public void Update()
    {
        UpdateState();
        duration -= Time.deltaTime;
    }
    float duration;
}
