/*
 * Does the same named-state switching as a MonoBehaviour, so Unity's per-frame Update ticks the
 * active state; subclasses that override Update must call the base to keep it ticking.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleStateMachineBehaviour:MonoBehaviour
{
    Dictionary<string, ISimpleState> states = new Dictionary<string, ISimpleState>();

    private ISimpleState currentState;

    public void RegisterState(string stateName, ISimpleState state)
    {
        // Dictionary.Add throws when the name is already registered.
        states.Add(stateName, state);
    }

    protected virtual void Update()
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
