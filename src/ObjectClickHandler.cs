/*
 * Base class for objects that react to clicks. Awake wires the abstract OnClick into every
 * serialized ClickHandler, so subclasses that override Awake must call base.
 */
using UnityEngine;

public abstract class ObjectClickHandler : MonoBehaviour
{
    [SerializeField]
    private ClickHandler[] clickHandler;

    public virtual void Awake()
    {
        if (clickHandler != null)
        {
            for (var i = 0; i < clickHandler.Length; ++i)
            {
                clickHandler[i].onClick += OnClick;
            }
        }
    }

    public abstract void OnClick();


}
