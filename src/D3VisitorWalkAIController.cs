/*
 * Controls a walk-by visitor with three states. Init marks the visitor as walking at speed 2,
 * enables its collider and starts it in MOVE_TO_DESTORY. In that state the visitor heads for
 * EndPos once the guide is complete and is destroyed on arrival; before that it alternates idle
 * and visit in place. The PREMOVEIN state counts the visitor in, and its visit end switches to
 * MOVEIN, which walks to doorPos and destroys the visitor there.
 */
using UnityEngine;

public class D3VisitorWalkAIController : SimpleStateMachine,D3IAIController
{
    public const string STATE_MOVEIN = "STATE_MOVEIN";
    public const string STATE_PREMOVEIN = "STATE_PREMOVEIN";
    public const string STATE_MOVE_TO_DESTORY = "MOVE_TO_DESTORY";

    D3Visitor visitor;
    public Vector3 doorPos;
    public D3VisitorWalkAIController(Vector3 doorPos)
    {
        this.doorPos = doorPos;
    }
    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<BoxCollider>().enabled = true;
        visitor.SpeedUp = 2;
        visitor.IsWalk = true;
        RegisterState(STATE_MOVEIN, new D3VisitorMoveIn(this));
        RegisterState(STATE_PREMOVEIN, new D3VisitorPreMoveIn(this));
        RegisterState(STATE_MOVE_TO_DESTORY, new D3VisitorMoveToDestroy(this));
        // Init must run before Update, because it registers the states and enters the first one.
        SetState(STATE_MOVE_TO_DESTORY);
    }

    public void MoveIn() { SetState(STATE_MOVEIN); }
    /// <summary>
    /// Subscribed to the visitor's click action only while MOVE_TO_DESTORY is active.
    /// </summary>
    public void PreMoveIn() { 
    }
    public void Update()
    {
        UpdateState();
    }

    class D3VisitorMoveToDestroy : ISimpleState
    {
        D3VisitorWalkAIController controller;
        public D3VisitorMoveToDestroy(D3VisitorWalkAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            // Exit undoes every subscription made here, so these callbacks stop once another state
            // is set.
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.visitor.OnVisitorClickedAction += controller.PreMoveIn;
            controller.visitor.onVisitEnd += OnVisitEnd;

            if (SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                controller.visitor.MoveTo(controller.visitor.EndPos);
            }
            else
            {
                controller.visitor.Idle();
            }
        }

        private void OnVisitEnd()
        {
            if (SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                controller.visitor.MoveTo(controller.visitor.EndPos);
            }
            else
            {
                controller.visitor.Idle();
            }
        }
        /// <summary>
        /// Before the guide is complete, an idle end starts a visit and the visit end starts
        /// another idle, so the visitor stays in place.
        /// </summary>
        private void OnIdleEnd()
        {
            if (SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                controller.visitor.MoveTo(controller.visitor.EndPos);
            }
            else
            {
                controller.visitor.Visit();
            }
        }

        public void OnVisitorMoveEnd()
        {
                // A move that stops more than 2 units from EndPos is restarted toward it, so the
                // visitor is destroyed only within 2 units.
                if (Vector3.Distance(controller.visitor.transform.position, controller.visitor.EndPos) <= 2)
                {
                    controller.visitor.Destroy();
                }
                else
                {
                    controller.visitor.MoveTo(controller.visitor.EndPos);
                }
        }

        public void Exit()
        {
            controller.visitor.onIdleEnd -= OnIdleEnd;
            controller.visitor.onVisitorMoveEnd -= OnVisitorMoveEnd;
            controller.visitor.OnVisitorClickedAction -= controller.PreMoveIn;
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }
        public void Update()
        {
        }

    }
    class D3VisitorPreMoveIn : ISimpleState
    {
        D3VisitorWalkAIController controller;
        public D3VisitorPreMoveIn(D3VisitorWalkAIController controller)
        {
            this.controller = controller;
        }

        public void Enter()
        {
            // Scene 1002 is fetched as a D3SceneDoor, and a Chuandan is spawned at the visitor's
            // getPopPos position.
            var door = SingleTonBase<D3SceneManager>.Instance.GetD3Scene(1002) as D3SceneDoor;
            door.SpawnChuandan( controller.visitor.getPopPos());

            controller.visitor.SetForward(D3Visitor.Forward.down);
            controller.visitor.SetBiaoqing( UnityEngine.Random.Range(0, controller.visitor.biaoqings.Length));
            controller.visitor.Visit();
            controller.visitor.onVisitEnd += OnVisitEnd;

            // Each entry to this state adds 1 to the visitor manager's count and plays sound 58,
            // then the guide is checked again.
            SingleTonBase<D3VisitorManager>.Instance.AddVisitor(1);
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(58).sound, 1, false);

            SingleTonBase<GuideManager>.Instance.CheckGuide();
        }

        private void OnVisitEnd()
        {
            controller.MoveIn();
        }

        public void Exit()
        {
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }
        public void Update()
        {
        }
    }
    class D3VisitorMoveIn : ISimpleState
    {
        D3VisitorWalkAIController controller;
        public D3VisitorMoveIn(D3VisitorWalkAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            // Idle ends during the walk call Move to resume it.
            controller.visitor.MoveTo(controller.doorPos);
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
        }

        private void OnIdleEnd()
        {
            controller.visitor.Move();
        }

        public void OnVisitorMoveEnd()
        {
            // The same 2-unit arrival check, measured against doorPos.
            if (Vector3.Distance(controller.visitor.transform.position, controller.doorPos) <= 2)
            {
                controller.visitor.Destroy();
            }
            else
            {
                controller.visitor.MoveTo(controller.doorPos);
            }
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

}
