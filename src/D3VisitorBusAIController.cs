/*
 * Walks a visitor from its spawn point straight to endPos and destroys it on arrival, with no
 * state machine and an empty Update.
 */
using UnityEngine;

public class D3VisitorBusAIController :
                                    D3IAIController
{
    D3Visitor visitor;
    Vector3 endPos;

    public D3VisitorBusAIController(Vector3 endPos)
    {
        this.endPos = endPos;
    }

    public void Init(D3Visitor visitor)
    {
        this.visitor = visitor;
        visitor.GetComponentInChildren<BoxCollider>().enabled = false;
        visitor.onVisitorMoveEnd += OnVisitorMoveEnd;
        visitor.onIdleEnd += OnIdleEnd;
        // Divides agent speed by 1.6 and lengthens each animation frame to match; Init runs from
        // Start, after OnEnable's reset to 1.
        visitor.SpeedUp = 1.6f;
        visitor.EndPos = endPos;
        visitor.MoveTo(endPos);
    }
    public void OnIdleEnd()
    {
        visitor.Move();
    }
    public void OnVisitorMoveEnd()
    {
        visitor.Destroy();
    }


    public void Update()
    {

    }
}
