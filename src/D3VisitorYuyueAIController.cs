/*
 * Controls a Yuyue visitor that waits in place until told to enter or leave. Init disables its
 * collider, flags it IsYuyue, sets speed 1.6 and starts it in IDLE. Outside code sets MovenIn, and
 * on each idle end the IDLE state checks, in order, moveOut, MovenIn and a 10 percent roll for
 * BIAOQING, whose visit end returns to IDLE. MOVEIN walks to doorPos and MOVE_TO_DESTORY walks to
 * EndPos, and each destroys the visitor on arrival.
 */
using UnityEngine;

public class D3VisitorYuyueAIController : SimpleStateMachine, D3IAIController
{
    public const string STATE_BIAOQING = "STATE_BIAOQING";
    public const string STATE_IDLE= "STATE_IDLE";
    public const string STATE_MOVEIN = "STATE_MOVEIN";

    public const string STATE_MOVE_TO_DESTORY = "MOVE_TO_DESTORY";

    D3Visitor visitor;

    public Vector3 doorPos;

    bool moveIn;
    bool moveOut;

    /// <summary>
    /// Every assignment of true adds 1 to the visitor manager's count. Assigning false sets
    /// moveOut, which nothing here clears, so true followed by false counts one visitor and then
    /// sends it to EndPos.
    /// </summary>
    public bool MovenIn
    {
        get { return moveIn; }
        set {
            moveIn = value;
            if (moveIn)
            {
                SingleTonBase<D3VisitorManager>.Instance.AddVisitor(1);
            }
            else
            {
                moveOut = true;
            }

        }
    }

    public D3VisitorYuyueAIController(Vector3 doorPos)
    {
        this.doorPos = doorPos;
    }
    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<BoxCollider>().enabled = false;
        visitor.IsYuyue = true;
        visitor.SpeedUp = 1.6f;
        RegisterState(STATE_BIAOQING, new D3VisitorBiaoqing(this));
        RegisterState(STATE_IDLE, new D3VisitorIdle(this));
        RegisterState(STATE_MOVE_TO_DESTORY, new D3VisitorMoveToDestroy(this));
        RegisterState(STATE_MOVEIN, new D3VisitorMoveIn(this));
        // Idle enters STATE_IDLE, so the states have to be registered first.
        Idle();
    }
    public void BiaoQing()
    {
        SetState(STATE_BIAOQING);
    }
    public void Idle()
    {
        SetState(STATE_IDLE);
    }


    public void Update()
    {
        UpdateState();
    }

    class D3VisitorMoveToDestroy : ISimpleState
    {
        D3VisitorYuyueAIController controller;
        public D3VisitorMoveToDestroy(D3VisitorYuyueAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
                // The walk starts first and the handlers are added after it; each idle end during
                // the walk calls Move to resume.
                controller.visitor.MoveTo(controller.visitor.EndPos);
                controller.visitor.onIdleEnd += OnIdleEnd;
                controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
        }

        private void OnIdleEnd()
        {
            controller.visitor.Move();
        }

        public void OnVisitorMoveEnd()

        {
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
        }
        public void Update()
        {
        }

    }

    class D3VisitorIdle : ISimpleState
    {
        D3VisitorYuyueAIController controller;
        public D3VisitorIdle(D3VisitorYuyueAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.SetForward( D3Visitor.Forward.left);
            controller.visitor.Idle();
            // Exit removes this handler, so idle ends in later states don't run this check.
            controller.visitor.onIdleEnd += OnIdleEnd;
        }
        private void OnIdleEnd()
        {
            // moveOut is tested before MovenIn, so leaving wins when both are set; if no branch
            // fires, the state stays IDLE.
            if (controller.moveOut)
            {
                controller.SetState(STATE_MOVE_TO_DESTORY);
            }
            else if (controller.MovenIn)
            {
                controller.SetState(STATE_MOVEIN);
            }
            else if (UnityEngine.Random.Range(0, 1f) > 0.9f)
            {
                controller.BiaoQing();
            }
        }

        public void Exit()
        {
            controller.visitor.onIdleEnd -= OnIdleEnd;
        }

        public void Update()
        {
        }
    }
    class D3VisitorBiaoqing : ISimpleState
    {
        D3VisitorYuyueAIController controller;
        public D3VisitorBiaoqing(D3VisitorYuyueAIController controller)
        {
            this.controller = controller;
        }

        public void Enter()
        {
            controller.visitor.SetForward(D3Visitor.Forward.down);
            controller.visitor.Visit();
            controller.visitor.onVisitEnd += OnVisitEnd;
        }

        private void OnVisitEnd()
        {
            // Idle re-enters STATE_IDLE, whose Enter faces left, idles and subscribes again.
            controller.Idle();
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
        D3VisitorYuyueAIController controller;
        public D3VisitorMoveIn(D3VisitorYuyueAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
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
            // Arrival at doorPos uses 1 unit, tighter than the 2 units used for EndPos; a stop
            // farther away restarts the walk.
            if (Vector3.Distance(controller.visitor.transform.position, controller.doorPos) <=1)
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
