/*
 * Controls a Wanghong visitor that roams random visit points and pays out coins when clicked. The
 * constructor gathers all of the scene's visit points and reads the hit count, a time limit and
 * the coin amount. Clicks reach Hurt through onClick only while MOVE is active. Each hit plays
 * HURT and then picks a new point. Once hits run out or the time limit has passed, the next MOVE
 * walks to EndPos and destroys the visitor.
 */
using UnityEngine;

public class D3WanghongAIController : SimpleStateMachine, D3IAIController
{
    public const string STATE_HURT = "STATE_HURT";
    public const string STATE_MOVE = "STATE_MOVE";

    D3Visitor visitor;
    D3Scene scene;
    Vector3 targetPos;
    System.Action onClick;

    int hurtNum=10;
    System.Collections.Generic.List<Transform> poses;
    int currencyNum;
    float duration;
    public D3WanghongAIController(D3Scene scene)
    {
        this.scene = scene;
        poses = new System.Collections.Generic.List<Transform>();
        // Each VisitPos value is a list of transforms; all of them are merged into one pool for
        // Move to choose from.
        foreach (var dd in scene.VisitPos)
        {
            poses.AddRange(dd.Value);
        }
        // duration is parsed as an invariant-culture float from config 198, hurtNum with int.Parse
        // from config 197, and the coin amount is taken from the current room's wanghong field.
        duration = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(198).configure, System.Globalization.CultureInfo.InvariantCulture);
        hurtNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(197).configure);
        currencyNum = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData( AquariumMainGame.Instance.RoomID).wanghong;
    }

    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<BoxCollider>().enabled =true;
        // The lambda reads onClick when the click happens, so handlers that states add or remove
        // later still take effect.
        visitor.OnVisitorClickedAction += () => onClick?.Invoke();
        RegisterState(STATE_HURT, new D3ThiefHurt(this));
        RegisterState(STATE_MOVE, new D3ThiefMove(this));
        Move();
        visitor.OpenHideGuide(true);
    }
    public void Hurt() {
        if (hurtNum > 0)
        {
            SetState(STATE_HURT);
        }
    }
    public void Move() { 
        // The integer Random.Range excludes its upper bound, so any index from 0 to Count-1 can be
        // picked.
        targetPos = poses[UnityEngine.Random.Range(0, poses.Count)].position;
        // If MOVE is already active, SetState runs its Exit and Enter again, which re-subscribes
        // and walks to the new target.
        SetState(STATE_MOVE);
    }

    public void Update()
    {
        UpdateState();
        // duration counts down every frame but is only checked when MOVE is entered, so an expired
        // visitor finishes its current walk first.
        duration -= Time.deltaTime;
    }

    class D3ThiefHurt : ISimpleState
    {
        D3WanghongAIController controller;
        float addInterval;
        int addNum;
        bool visitEnd;
        public D3ThiefHurt(D3WanghongAIController controller)
        {
            this.controller = controller;
        }

        public void Enter()
        {
            controller.visitor.SetForward( D3Visitor.Forward.down);
            controller.visitor.Visit();
            controller.visitor.SetBiaoqing( 0);
            controller.visitor.onVisitEnd += OnVisitEnd;

            // The first coin of a hit carries currencyNum gold, placed up to 0.5 units off on x
            // and z.
            SingleTonBase<CoinManager>
                .Instance.CollectCoin(controller.visitor.SpritePos() + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)),
                 controller.currencyNum,Coin.CurrencyType.FishGold);

            // With a hit count of 12, the second hit brings it to 10 and hides the guide; the hit
            // that reaches 0 closes the event button and reports the hit to analytics.
            controller.hurtNum--;
            if (controller.hurtNum <= 10)
            {
                controller.visitor.OpenHideGuide(false);
            }
            if (controller.hurtNum <= 0)
            {
                GameEventManager.Instance.CloseEventBtn();
                TalkingDataGameAnalyticsSDK.HitStarCount();
            }

            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(230).sound, 1, false);
            addNum = 2;
            visitEnd = false;
            addInterval = 0;
        }
        private void OnVisitEnd()
        {
            controller.Move();
        }

        public void Exit()
        {
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }
        public void Update()
        {
            // Two more coins with amount 0 follow, one each time more than 0.1 seconds have built
            // up, each with the jinbi sound.
            if (addNum > 0)
            {
                addInterval += Time.deltaTime;
                if (addInterval > 0.1f)
                {
                    addInterval = 0f;
                    addNum--;
                    SingleTonBase<AudioController>.Instance.SoundPlay("Audio/jinbi", 0.5f, false);
                    SingleTonBase<CoinManager>
                      .Instance.CollectCoin(controller.visitor.SpritePos() + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)), 0, Coin.CurrencyType.FishGold);
                }
            }
            else if (visitEnd)
            {
                controller.Move();
            }
        }
    }

    class D3ThiefMove : ISimpleState
    {
        D3WanghongAIController controller;
        bool destroy;
        public D3ThiefMove(D3WanghongAIController controller)
        {
            this.controller = controller;
        }

        public void Enter()
        {
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.onClick += controller.Hurt;
            if (controller.hurtNum <= 0)
            {
                controller.visitor.GetComponentInChildren<BoxCollider>().enabled = false;
                controller.visitor.MoveTo(controller.visitor.EndPos);
                // Nothing in this class resets destroy, so from here the next move end destroys
                // the visitor.
                destroy = true;
            }
            else if (controller.duration <= 0)
            {
                controller.visitor.MoveTo(controller.visitor.EndPos);
                destroy = true;
            }
            else
            {
                controller.visitor.MoveTo(controller.targetPos);
            }
        }

        private void OnIdleEnd()
        {
            controller.visitor.Move();
        }

        public void OnVisitorMoveEnd()
        {
            if (destroy)
            {
                controller.visitor.Destroy();
            }
            else
            {
                controller.Move();
            }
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

}
