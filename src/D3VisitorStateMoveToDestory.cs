/*
 * Walks a visitor out and removes it: on entry it picks the controller's prePos or the visitor's
 * EndPos with even odds, and destroys the visitor when that move ends.
 */
using UnityEngine;

public class D3VisitorStateMoveToDestory : ISimpleState
{
    D3VisitorAIController controller;

    public D3VisitorStateMoveToDestory(D3VisitorAIController visitor)
    {
        controller = visitor;
    }

    public void Enter()
    {
        Vector3 dest = UnityEngine.Random.Range(0f, 1f) > 0.5f ? controller.prePos : controller.Visitor.EndPos;
        controller.Visitor.MoveTo(dest);
        controller.Visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
    }

    private void OnVisitorMoveEnd()
    {
        controller.Visitor.Destroy();
    }
    public void Exit()
    {
        // Unsubscribing on exit keeps a later move end from destroying the visitor after another
        // state took over.
        controller.Visitor.onVisitorMoveEnd -= OnVisitorMoveEnd;
    }

    public void Update()
    {
    }
}
