/*
 * Holds named states and switches between them, exiting the old state before entering the new one.
 * UpdateState ticks only the active state and does nothing before the first SetState.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleStateMachine
{
    Dictionary<string, ISimpleState> states = new Dictionary<string, ISimpleState>();

    private ISimpleState currentState;

    public void RegisterState(string stateName, ISimpleState state)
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
        // Unknown names are ignored; setting the current name again runs its Exit and then its
        // Enter.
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
