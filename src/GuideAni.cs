/*
 * Play stores a callback and fires the animator's "play" trigger. Complete runs that callback, so
 * Play must be called before it.
 */
using System;
using UnityEngine;

public class GuideAni : MonoBehaviour
{
    [SerializeField]
    private Animator ani;
    private Action callback;
    public void Play(Action callback)
    {
      this.callback=callback;
      
      ani.SetTrigger("play");
    }

    public void Complete()
    {
        callback.Invoke();
    }
}
