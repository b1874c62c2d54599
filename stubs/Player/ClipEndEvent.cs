// Stand-in for an animation event in Unity's asset data: the clip that the object's Animator plays once the object is enabled (and triggered by the code) runs its length, then the event at its end calls the named method on the object's scripts.
using UnityEngine;

public class ClipEndEvent : MonoBehaviour
{
    /// <summary>The method that the event calls.</summary>
    public string function;

    /// <summary>The clip's length in seconds, on the Animator's clock (unscaled time when its update mode says so).</summary>
    public float length = 1f;

    float played;
    bool fired;

    void OnEnable()
    {
        played = 0;
        fired = false;
    }

    void Update()
    {
        if (fired)
            return;
        Animator animator = GetComponent<Animator>();
        played += (animator.updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * animator.speed;
        if (played >= length)
        {
            fired = true;
            SendMessage(function);
        }
    }
}
