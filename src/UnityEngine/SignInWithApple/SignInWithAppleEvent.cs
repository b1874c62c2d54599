/*
 * A serializable UnityEvent taking CallbackArgs, so its handlers can be assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.Events;

// ReSharper disable once CheckNamespace
namespace UnityEngine.SignInWithApple
{
    [System.Serializable]
    public class SignInWithAppleEvent : UnityEvent<CallbackArgs>
    {
        
    }
}
