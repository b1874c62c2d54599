/*
 * Switches between named IActorState states by the same rules as SimpleStateMachine: Exit runs
 * before Enter, unknown names are ignored, a duplicate registration throws, and ticks start only
 * once a state is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class VisitorStateMachine
{
    Dictionary<string, IActorState> states = new Dictionary<string, IActorState>();

    private IActorState currentState;
    public Vector3 destroyPos;

    public void RegisterState(string stateName, IActorState state)
    {
        states.Add(stateName, state);
    }

    protected void UpdateState()
    {
        if (currentState != null)
        {
            currentState.Update();
        }
    }

    protected void SetState(string stateName)
    {
        if (states.TryGetValue(stateName, out var targetState))
        {
            if (currentState != null)
            {
                currentState.Exit();
            }
            currentState = targetState;
            currentState.Enter();
        }
    }
}
