/*
 * Holds named ISimpleState objects and runs the current one every frame; SetState exits the old
 * state before entering the new one.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActorRoleBase : MonoBehaviour
{
    public bool Bucanguan { get; set; }

    Dictionary<string, ISimpleState> states = new Dictionary<string, ISimpleState>();

    ISimpleState currentState;

    public System.Action<bool> onDestroy;

    public Vector3 destroyPos;

    public void RegisterState(string stateName, ISimpleState state)
    {
        // Dictionary.Add throws if the same name is registered twice.
        states.Add(stateName, state);
    }

    protected virtual void Update()
    {
        // currentState starts null, so a SetState call with a registered name must come before the
        // first Update.
        currentState.Update();
    }

    protected void SetState(string stateName)
    {
        if (states.TryGetValue(stateName, out var newState))
        {
            if (currentState != null)
            {
                currentState.Exit();
            }

            currentState = newState;
            currentState.Enter();
        }
    }

    public void Destroy()
    {
        Object.Destroy(this.gameObject);
    }

    void OnDestroy()
    {
    }
}
