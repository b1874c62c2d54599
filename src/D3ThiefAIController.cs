/*
 * Controls a thief visitor that walks between random visit points in the scene and takes any
 * exhibition coins that come near it into its gold. Clicking it while it moves switches to a hurt
 * state, which pays out part of that gold and counts down the remaining hits. When no hits remain,
 * it walks slowly to EndPos and is destroyed. When the configured duration has run out, the move
 * state sends it to EndPos instead. The states share the controller's goldNum, duration and
 * targetPos, and the move state enters itself again through Move after each arrival.
 */
using UnityEngine;
using System.Collections.Generic;

public class D3ThiefAIController : SimpleStateMachine, D3IAIController
{
    public const string STATE_HURT = "STATE_HURT";
    public const string STATE_MOVE = "STATE_MOVE";
    public const string STATE_MOVE_TO_DESTORY = "MOVE_TO_DESTORY";

    private D3Visitor visitor;
    private D3Scene scene;
    private Vector3 targetPos;
    /// <summary>
    /// Init forwards every visitor click here. Only the move state hooks Hurt onto it, so clicks in
    /// the other states do not hurt the thief.
    /// </summary>
    private System.Action onClick;
    private List<Transform> poses;

    //持续时间
    private float duration;
    /// <summary>
    /// Gold held by the thief. It grows as the thief takes coins and shrinks when the thief is
    /// hurt.
    /// </summary>
    private int goldNum = 1;
    public D3ThiefAIController(D3Scene scene)
    {
        this.scene = scene;
        poses = new List<Transform>();
        // Puts every position list in scene.VisitPos into one pool, which Move picks its targets
        // from.
        foreach (var item in scene.VisitPos)
        {
            poses.AddRange(item.Value);
        }

        // Lifetime in seconds, read from config entry 196. It is parsed with the invariant culture
        // so the decimal point reads the same in every locale, and Update counts it down.
        duration = float.Parse(ConfigueDataManager.Instance.GetConfigueData(196).configure, System.Globalization.CultureInfo.InvariantCulture);

    }

    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<UnityEngine.BoxCollider>().enabled = true;
        visitor.OnVisitorClickedAction += () =>
        {
            onClick?.Invoke();
        };
        RegisterState(STATE_HURT, new D3ThiefHurt(this));
        RegisterState(STATE_MOVE_TO_DESTORY, new D3ThiefMoveToDestroy(this));
        RegisterState(STATE_MOVE, new D3ThiefMove(this));
        // Move picks the first random target and enters the move state.
        Move();
        visitor.OpenHideGuide(true);
    }

    public void Hurt()
    {
        SetState(STATE_HURT);
    }

    public void MoveToDestory()
    {
        SetState(STATE_MOVE_TO_DESTORY);
    }
    public void Move()
    {
        // 暂时是随机创建
        targetPos = poses[Random.Range(0, poses.Count)].position;
        SetState(STATE_MOVE);
    }

    public void Update()
    {
        UpdateState();

        // The countdown only matters the next time the move state is entered, so a thief already
        // walking finishes its current leg.
        duration -= Time.deltaTime;

    }


    private class D3ThiefMoveToDestroy : ISimpleState
    {
        private D3ThiefAIController controller;
        public D3ThiefMoveToDestroy(D3ThiefAIController controller)
        {
            this.controller = controller;
        }

        public void Enter()
        {
            controller.visitor.MoveTo(controller.visitor.EndPos);
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            // Slows the exit walk to 0.3 and turns off the collider that Init enabled.
            controller.visitor.SpeedUp = 0.3f;
            controller.visitor.GetComponentInChildren<UnityEngine.BoxCollider>().enabled = false;
            controller.visitor.OnVisitorClickedAction += ()=> 
            {
                controller.visitor.SetBiaoqing(0);
            };
            GameEventManager.Instance.CloseEventBtn();
            controller.visitor.OpenHideGuide(false);
            TalkingDataGameAnalyticsSDK.HitThiefCount();

        }

        private void OnIdleEnd()
        {
            controller.visitor.Move();
        }

        public void OnVisitorMoveEnd()
        {
            controller.visitor.Destroy();
        }

        public void Exit()
        {
            controller.visitor.onIdleEnd -= OnIdleEnd;
            controller.visitor.onVisitorMoveEnd -= OnVisitorMoveEnd;
        }

        public void Update()
        {
        }
    }

    private class D3ThiefHurt : ISimpleState
    {
        private D3ThiefAIController controller;
        private bool visitEnd;
        private float coinInterval;
        private bool addCoin = false;

        /// <summary>
        /// hurtNum is loaded once, when this state is built in Init, and goes down by one on each
        /// hurt. It therefore counts the remaining hits over the thief's whole life.
        /// </summary>
        private int hurtNum = 10;
        private int coinNum = 3;
        public D3ThiefHurt(D3ThiefAIController controller)
        {
            this.controller = controller;
            hurtNum = int.Parse(ConfigueDataManager.Instance.GetConfigueData(195).configure);

        }

        public void Enter()
        {
            controller.visitor.SetForward(D3Visitor.Forward.down);
            controller.visitor.Visit();
            controller.visitor.SetBiaoqing(0);
            controller.visitor.onVisitEnd += OnVisitEnd;
            if( controller.goldNum > 0)
            {
                // Integer division splits off one hurtNum-th of the gold. With goldNum 25 and
                // hurtNum 10 it pays out 2 and leaves 23; with goldNum 5 it pays out the minimum
                // of 1 but deducts 0, since 5/10 is 0.
                int temp = Mathf.Max(1, controller.goldNum / hurtNum);
                controller.goldNum -= controller.goldNum / hurtNum;
                AudioController.Instance.SoundPlay("Audio/jinbi", 0.5f);
                CoinManager.Instance.CollectCoin(controller.visitor.SpritePos() + new Vector3(Random.Range(-0.5f, 0.5f), 0, Random.Range(-0.5f, 0.5f)), temp, Coin.CurrencyType.Gold);
                addCoin = true;
            }
            else
            {
                addCoin = false;
            }
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(229).sound);
            // This decrement comes after the payout, so the payout uses the count from before this
            // hit.
            hurtNum--;
            // The hide guide is switched off once 15 or fewer hits remain.
            if(hurtNum <= 15)
            {
                controller.visitor.OpenHideGuide(false);
            }
            visitEnd = false;

            // Restarts the trail of two extra coin effects for this hit.
            coinNum = 2;
            coinInterval = 0;
        }
        private void OnVisitEnd() 
        {
            visitEnd = true;
        }

        public void Exit()
        {
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }

        public void Update()
        {

            // The extra coins appear one at a time, each after more than 0.1 s, with an amount of
            // 0, and only when this hit paid out gold. The sound plays either way.
            if (coinNum > 0)
            {
                coinInterval += Time.deltaTime;
                if (coinInterval > 0.1f)
                {
                    coinInterval = 0f;
                    coinNum--;
                    AudioController.Instance.SoundPlay("Audio/jinbi", 0.5f);
                    if (addCoin)
                    {
                        CoinManager.Instance.CollectCoin(controller.visitor.SpritePos() + new Vector3(Random.Range(-0.5f, 0.5f), 0, Random.Range(-0.5f, 0.5f)), 0, Coin.CurrencyType.Gold);
                    }
                        
                }
            }
            else if (visitEnd)
            {
                // The state is left only after both extra coins are out and the visit animation
                // has ended. With no hits left the thief heads out; otherwise Move sends it to a
                // new random point.
                if ( hurtNum <= 0 )
                {
                    controller.MoveToDestory();
                }
                else
                    controller.Move();
            }
        }
    }

    private class D3ThiefMove : ISimpleState
    {
        private D3ThiefAIController controller;
        /// <summary>
        /// Marks a leg that ends at EndPos, so arriving destroys the visitor instead of picking a
        /// new target.
        /// </summary>
        private bool destroy;
        public D3ThiefMove(D3ThiefAIController controller)
        {
            this.controller = controller;
        }

        public void Enter()
        {
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.onClick += controller.Hurt;
            // Duration is checked only here, at the start of each leg.
            if (controller.duration <= 0)
            {
                controller.visitor.MoveTo(controller.visitor.EndPos);
                destroy = true;
            }
            else
                controller.visitor.MoveTo(controller.targetPos);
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
            // On each update, scans the coins of every exhibition in RoomData and takes any coin
            // within 1.5 units of the thief on the x-z plane, ignoring height.
            for (int i = 0; i < controller.scene.RoomData.exhibition.Length; i++)
            {
                var index = controller.scene.RoomData.exhibition[i];
                var temp = CoinManager.Instance.GetCoins(index);
                if (temp != null && temp.coinList != null)
                {
                    bool findCoin = false;
                    var coins = temp.coinList;

                    for (int j = 0; j < coins.Count; j++)
                    {
                        if (Vector2.Distance(new Vector2(coins[j].transform.position.x, coins[j].transform.position.z),
                            new Vector2(controller.visitor.SpritePos().x, controller.visitor.SpritePos().z)) < 1.5f)
                        {
                            findCoin = true;
                            var c = coins[j];
                            // The coin's value goes into goldNum at once. The coin then flies to a
                            // point 0.7 lower on z than the sprite and is destroyed when it
                            // arrives.
                            controller.goldNum += c.CurrencyNum;
                            c.MoveTo(new Vector3(controller.visitor.SpritePos().x,
                                c.transform.position.y, controller.visitor.SpritePos().z - 0.7f), delegate (Coin c) { CoinManager.Instance.DestroyCoin(c); });
                            temp.RemoveCoin(coins[j]);
                        }
                    }

                    // The pickup sound plays at most once per update. It plays only when the
                    // thief's scene is the one shown and CatchFishScenesController reports no game
                    // running.
                    if (findCoin && D3SceneManager.Instance.ShowScene.SceneID == controller.visitor.SceneID && !CatchFish.CatchFishScenesController.Instance.IsGameRun)
                        AudioController.Instance.SoundPlay("Audio/jinbi", 0.5f);
                }
            }
        }
    }

}
