/*
 * Drives a visitor through a scripted walk using four registered states. It starts by walking to
 * showPos, then stays there facing down, looping a visit animation with a random expression while
 * the front-door button is open. Outside calls to MoveToFrontDoor or MoveOut switch it to a walk
 * toward doorPos or toward the visitor's EndPos, and either walk ends by destroying the visitor.
 * Each state attaches its visitor event handlers in Enter and removes the same handlers in Exit.
 * Update has to be called every frame so the current state runs.
 */
using UnityEngine;
public class D3FrontdoorQifenzuAIController : SimpleStateMachine,D3IAIController {
    public const string STATE_MOVETOFRONTDOOR  = "STATE_MOVETOFRONTDOOR";
    public const string STATE_MOVEIN = "STATE_MOVEIN";
    public const string STATE_PREMOVEIN = "STATE_PREMOVEIN";
    public const string STATE_MOVEOUT = "STATE_MOVEOUT";
    private D3Visitor visitor;
    public Vector3 doorPos;
    public Vector3 showPos;
    private FrontDoorUI frontDoorUI;
    public D3FrontdoorQifenzuAIController(Vector3 doorPos, Vector3 showPos, FrontDoorUI frontDoorUI) {
        this.doorPos = doorPos;
        this.showPos = showPos;
        this.frontDoorUI = frontDoorUI;
    }

    public void Init(D3Visitor visitor) {
        this.visitor = visitor;
        // Turns on the child BoxCollider and sets walking at a speed-up of 1.6 before any state
        // runs; none of the states here change these values again.
        visitor.GetComponentInChildren<UnityEngine.BoxCollider>().enabled = true;
        visitor.SpeedUp = 1.6f;
        visitor.IsWalk = true;
        RegisterState(STATE_MOVETOFRONTDOOR, new D3VisitorMoveToFrontDoor(this));
        RegisterState(STATE_MOVEIN, new D3VisitorMoveIn(this));
        RegisterState(STATE_PREMOVEIN, new D3VisitorPreMoveIn(this));
        RegisterState(STATE_MOVEOUT, new D3VisitorMoveOut(this));
        // All four states must be registered before SetState is called. The first state is the
        // walk to showPos.
        SetState(STATE_MOVEIN);

    }

    public void MoveToFrontDoor()
    {
        SetState(STATE_MOVETOFRONTDOOR);
    }
    public void MoveOut()
    {
        SetState(STATE_MOVEOUT);
    }

    public void Update()
    {
        UpdateState();
    }
    private class D3VisitorMoveOut : ISimpleState
    {
        private D3FrontdoorQifenzuAIController controller;
        public D3VisitorMoveOut(D3FrontdoorQifenzuAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.visitor.onVisitEnd += OnVisitEnd;
            // Both idle-end and visit-end send the same move again, so an interrupted walk carries
            // on toward EndPos.
            controller.visitor.MoveTo(controller.visitor.EndPos);
        }

        private void OnVisitEnd() 
        {
            controller.visitor.MoveTo(controller.visitor.EndPos);
        }
        private void OnIdleEnd() 
        {
            controller.visitor.MoveTo(controller.visitor.EndPos);
        }

        public void OnVisitorMoveEnd() 
        {
            // Reaching EndPos ends this visitor; no state follows this one.
            controller.visitor.Destroy();
        }

        public void Exit()
        {
            controller.visitor.onIdleEnd -= OnIdleEnd;
            controller.visitor.onVisitorMoveEnd -= OnVisitorMoveEnd;
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }

        public void Update()
        {
        }
    }

    private class D3VisitorPreMoveIn : ISimpleState
    {
        private D3FrontdoorQifenzuAIController controller;
        public D3VisitorPreMoveIn(D3FrontdoorQifenzuAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.SetForward(D3Visitor.Forward.down);
            // Random.Range with int arguments excludes the upper bound, so a biaoqings array of
            // length 4 gives an index from 0 to 3.
            controller.visitor.SetBiaoqing(Random.Range(0, controller.visitor.biaoqings.Length));
            controller.visitor.Visit();
            // Each finished visit starts another one, so the animation loops for as long as this
            // state is active.
            controller.visitor.onVisitEnd += OnVisitEnd;
            // The button is open only while this state is active, because Exit closes it.
            controller.frontDoorUI.OpenQifenzuBtn();
        }
        private void OnVisitEnd() 
        {
            controller.visitor.Visit();
        }

        public void Exit()
        {
            controller.visitor.onVisitEnd -= OnVisitEnd;
            controller.frontDoorUI.CloseQifenzuBtn();
        }

        public void Update()
        {
        }
    }

    private class D3VisitorMoveToFrontDoor : ISimpleState
    {
        private D3FrontdoorQifenzuAIController controller;
        public D3VisitorMoveToFrontDoor(D3FrontdoorQifenzuAIController controller)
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
            // Unlike the other states, an idle end here calls the visitor's own Move instead of
            // targeting doorPos again.
            controller.visitor.Move();
        }
        public void OnVisitorMoveEnd() 
        {
            // Stopping within 2 units of doorPos counts as arrival and the visitor is removed.
            // Stopping 3 units short, for example, sends another MoveTo toward doorPos.
            if (Vector3.Distance(controller.visitor.transform.position, controller.doorPos) <= 2f)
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

    private class D3VisitorMoveIn : ISimpleState
    {
        private D3FrontdoorQifenzuAIController controller;
        public D3VisitorMoveIn(D3FrontdoorQifenzuAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.MoveTo(controller.showPos);
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
        }
        private void OnIdleEnd() 
        {
            controller.visitor.MoveTo(controller.showPos);
        }
        public void OnVisitorMoveEnd() 
        {
            // Arriving at showPos hands control to the pre-move-in state. This is the only state
            // change that the states trigger themselves.
            controller.SetState(D3FrontdoorQifenzuAIController.STATE_PREMOVEIN);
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
