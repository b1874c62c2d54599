/*
 * Drives a visitor through a shuffled tour of exhibits. The constructor copies the scene's exhibit
 * data once, drops entries with zero Progress and shuffles the rest. Each Enter pops the next
 * entry into controller.currentExhibition and walks to its visit point, and arrival hands control
 * back through controller.Visit. Once the list is used up, Enter sends the visitor to its end
 * position instead. While walking, Update makes the visitor idle every 10 to 15 seconds, and each
 * idle end calls Move to resume.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
public class D3VisitorStateMoveToExhibition : ISimpleState
{
    D3VisitorAIController controller;
    List<D3VisitorData> _exhibitionList = new List<D3VisitorData>();
    bool stage;
    bool isVisitor;
    float idleTime;
    bool numAdded;
    public D3VisitorStateMoveToExhibition(D3VisitorAIController visitor)
    {
        controller = visitor;
        this._exhibitionList.Clear();
        this._exhibitionList.AddRange((SingleTonBase<D3SceneManager>.Instance.GetD3Scene(visitor.Visitor.SceneID) as D3Scene).GetVisitorData());
        if (this._exhibitionList.Count > 0)
        {
            // Going backwards keeps RemoveAt from shifting the indices that are still to be
            // checked.
            for (int i = this._exhibitionList.Count - 1; i >= 0; i--)
            {
                if (this._exhibitionList[i].Progress == 0)
                {
                    this._exhibitionList.RemoveAt(i);
                }
            }
            idleTime = UnityEngine.Random.Range(10f, 15f);
            for (int i = this._exhibitionList.Count - 1; i > 0; i--)
            {
                // Swap each item with a random earlier or same item to shuffle the visit order.
                int j = UnityEngine.Random.Range(0, i + 1);
                D3VisitorData tmp = this._exhibitionList[i];
                this._exhibitionList[i] = this._exhibitionList[j];
                this._exhibitionList[j] = tmp;
            }
            this.isVisitor = true;
            if (controller.Visitor.visitorType != D3Visitor.VisitorType.Bus && SingleTonBase<CameraMove>.Instance.IsPointInRect(controller.Visitor.transform.position))
            {
                this.numAdded = true;
            }
        }

    }
    public void Enter()
    {
        // Assigning null wipes every handler on these events, including any left by other states,
        // before this state adds its own.
        controller.Visitor.onVisitorMoveEnd = null;
        controller.Visitor.onIdleEnd = null;
        if (this._exhibitionList.Count > 0)
        {
            controller.Visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
            controller.Visitor.onIdleEnd += OnIdleEnd;
            // The list belongs to this state instance, so each re-entry uses up one more exhibit;
            // with three left, three Enters visit them and the fourth goes to the end position.
            controller.currentExhibition = this._exhibitionList[0];
            this._exhibitionList.RemoveAt(0);
            controller.Visitor.MoveTo(controller.currentExhibition.GetVisitPoint());
        }
        else
        {
            controller.MoveToEndPos();
        }
    }

    public void Exit()
    {

    }

    private void OnIdleEnd()
    {
        controller.Visitor.Move();
    }
    private void OnMoveToStageIdleEnd()
    {
        controller.MoveToExhibition();
    }

    public void Update()
    {
        idleTime -= UnityEngine.Time.deltaTime;
        if (idleTime <= 0)
        {
            idleTime = UnityEngine.Random.Range(10f, 15f);
            controller.Visitor.Idle();
            if (numAdded == false && controller.Visitor.visitorType == D3Visitor.VisitorType.GuestMale && SingleTonBase<CameraMove>.Instance.IsPointInRect(controller.Visitor.transform.position))
            {
                numAdded = true;
              }
        }
    }

    public void OnVisitorMoveEnd()

    {
        // Handlers are removed before Visit so that moves and idles in the next state don't run
        // this state's callbacks.
        controller.Visitor.onVisitorMoveEnd -= OnVisitorMoveEnd;
        controller.Visitor.onIdleEnd -= OnIdleEnd;
        controller.Visit();
    }
    public void OnVisitorMoveToStageEnd()
    {
        controller.Visitor.onVisitorMoveEnd -= OnVisitorMoveToStageEnd;
        controller.Visitor.onIdleEnd -= OnMoveToStageIdleEnd;
        controller.VisitStage();
    }
}
