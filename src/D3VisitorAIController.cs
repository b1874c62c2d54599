/*
 * State machine for ordinary visitors. Init disables the click collider, registers five named
 * states (move to exhibition, idle, stage, move to destroy and visit) and starts in move to
 * exhibition. The public methods are thin transitions between those states, and Update forwards
 * each frame to UpdateState. prePos holds the spawn position passed in by the creator.
 */
using System;
using UnityEngine;

public class D3VisitorAIController : SimpleStateMachine
                                   , D3IAIController
{
    public Vector3 prePos;

    D3Visitor visitor;
    public D3Visitor Visitor { get => visitor; }

    public const String STATE_MOVE_TO_EXHIBITION = "MOVE_TO_EXHIBITION";
    public const String STATE_IDLE = "IDLE";
    public const String STATE_MOVE_TO_DESTORY = "MOVE_TO_DESTORY";

    public const String STATE_VISIT = "VISIT";
    public const String STATE_STAGE = "STATE_STAGE";

    public D3VisitorData currentExhibition;

    public D3VisitorAIController(Vector3 prePos)
    {
        this.prePos = prePos;
    }


    /// <summary>
    /// Every transition method depends on the states registered here, so Init must run first;
    /// D3Visitor.Start calls it.
    /// </summary>
    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<BoxCollider>().enabled = false;
        RegisterState(STATE_MOVE_TO_EXHIBITION, new D3VisitorStateMoveToExhibition(this));
        RegisterState(STATE_IDLE, new D3VisitorStateIdle(this));
        RegisterState(STATE_STAGE, new D3VisitorStateStage(this));
        RegisterState(STATE_MOVE_TO_DESTORY, new D3VisitorStateMoveToDestory(this));
        RegisterState(STATE_VISIT, new D3VisitorStateVisit(this));
        SetState(STATE_MOVE_TO_EXHIBITION);
    }
    public void MoveToExhibition()
    {
        SetState(STATE_MOVE_TO_EXHIBITION);
    }

    public void Idle()
    {
        SetState(STATE_IDLE);
    }

    public void MoveToEndPos()
    {
        SetState(STATE_MOVE_TO_DESTORY);
    }

    public void Visit()
    {
        SetState(STATE_VISIT);
    }

    public void Update()
    {
        UpdateState();
    }

    public void VisitStage()
    {
        SetState(STATE_STAGE);
    }
}
