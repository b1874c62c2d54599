/// <summary>
/// Idle state for a visitor AI: entering it plays the visitor's idle, with nothing on update or
/// exit.
/// </summary>
public class D3VisitorStateIdle : ISimpleState
{
    D3VisitorAIController visitor;
    public D3VisitorStateIdle(D3VisitorAIController visitor)
    {
        this.visitor = visitor;
    }
    public void Enter()
    {
        visitor.Visitor.Idle();
    }

    public void Exit()
    {
    }

    public void Update()
    {
    }
}
