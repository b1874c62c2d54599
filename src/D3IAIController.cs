/// <summary>
/// Per-visitor AI contract: it is bound to a D3Visitor by Init and then advanced by repeated Update
/// calls.
/// </summary>
public interface D3IAIController
{
    void Init(D3Visitor visitor);
    void Update();
}
