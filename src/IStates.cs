/// <summary>
/// Actor, fish and simple states share the same Enter, Update and Exit contract but stay separate
/// types.
/// </summary>
public interface IActorState
{
    void Enter();
    void Update();
    void Exit();
}

public interface IFishState
{
    void Enter();
    void Update();
    void Exit();
}

public interface ISimpleState
{
    void Enter();
    void Update();
    void Exit();
}
