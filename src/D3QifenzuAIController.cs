/*
 * Runs a visitor through three states in a fixed order. It is placed at moveInPos and walks to
 * showPos, then loops a visit animation there facing down. Once MultiRewardTime is later than the
 * current Unix time, it walks to moveOutPos and is destroyed. Each state attaches its visitor
 * event handlers in Enter and removes them in Exit. Update forwards to the current state, and only
 * the show state does work every frame.
 */
using UnityEngine;

public class D3QifenzuAIController : SimpleStateMachine, D3IAIController {
    public const string STATE_MOVEIN = "STATE_MOVEIN";
    public const string STATE_SHOW = "STATE_SHOW";
    public const string STATE_MOVEOUT = "STATE_MOVEOUT";
    private D3Visitor visitor;
    private Vector3 moveInPos;
    private Vector3 moveOutPos;
    private Vector3 showPos;
    public D3QifenzuAIController(Vector3 moveInPos,Vector3 moveOutPos, Vector3 showPos) {
        this.moveInPos = moveInPos;
        this.moveOutPos = moveOutPos;
        this.showPos = showPos;
    }

    public void Init(D3Visitor visitor) {
        this.visitor = visitor;
        RegisterState(STATE_MOVEIN, new StateMoveIn(this));
        RegisterState(STATE_SHOW, new StateShow(this));
        RegisterState(STATE_MOVEOUT, new StateOut(this));
        // All three states are registered before the first SetState, which starts the sequence.
        SetState(STATE_MOVEIN);
    }

    public void Update() {
        UpdateState();
    }

    private class StateMoveIn : ISimpleState
    {
        private D3QifenzuAIController controller;
        public StateMoveIn(D3QifenzuAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            // The visitor is moved to moveInPos at once before walking, so the walk always starts
            // there.
            controller.visitor.transform.position = controller.moveInPos;
            controller.visitor.MoveTo(controller.showPos);
        }
        private void OnIdleEnd() 
        {
            // An idle end sends the move again, so the walk to showPos carries on.
            controller.visitor.MoveTo(controller.showPos);
        }
        public void OnVisitorMoveEnd() 
        {
            controller.SetState(D3QifenzuAIController.STATE_SHOW);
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

    private class StateShow : ISimpleState
    {
        private D3QifenzuAIController controller;
        public StateShow(D3QifenzuAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.SetForward(D3Visitor.Forward.down);
            // Each finished visit starts another one through OnVisitEnd, so the animation repeats
            // until this state is left.
            controller.visitor.Visit();
            controller.visitor.onVisitEnd += OnVisitEnd;

        }
        private void OnVisitEnd() 
        {
            controller.visitor.Visit();
        }

        public void Exit()
        {
            controller.visitor.onVisitEnd -= OnVisitEnd;
        }

        public void Update()
        {
            // This check runs on every update. For example, a MultiRewardTime of 1000 against a
            // current time of 900 switches to the exit state, while any value not above the
            // current time keeps the visitor on show.
            if (CoinManager.Instance.MultiRewardTime > TimeManager.Instance.CurUnixTime)
            {
                controller.SetState(D3QifenzuAIController.STATE_MOVEOUT);
            }
        }
    }

    private class StateOut : ISimpleState
    {
        private D3QifenzuAIController controller;
        public StateOut(D3QifenzuAIController controller)
        {
            this.controller = controller;
        }
        public void Enter()
        {
            controller.visitor.onIdleEnd += OnIdleEnd;
            controller.visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.visitor.MoveTo(controller.moveOutPos);
        }
        private void OnIdleEnd() 
        {
            controller.visitor.MoveTo(controller.moveOutPos);
        }
        public void OnVisitorMoveEnd() 
        {
            // Reaching moveOutPos destroys the visitor and ends the sequence.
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

}
