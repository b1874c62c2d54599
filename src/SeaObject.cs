/*
 * Abstract base with an overridable sorting-layer hook and a play flag that OnPause and OnPlay
 * set.
 */
using UnityEngine;

public abstract class SeaObject: ObjectBase
{
    public bool isPlay { get; set; }

    public virtual void SetSpritesLayer(int layer)
    {

    }

    public virtual void OnPause()
    {
        isPlay = false;
    }

    public virtual void OnPlay()
    {
        isPlay = true;
    }
}
