/*
 * Turns Unity EventSystem pointer and drag callbacks on a UI object into delegate calls that
 * receive the object. A press starts a countdown. Releasing before it ends counts as a click.
 * Holding past it lets Update repeat onLong for as long as the pointer stays over the object. Drag
 * callbacks report distance from where the drag started.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class EventTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
{

    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;
    public VoidDelegate onLong;
    public VoidDelegate onUp;
    public VoidDelegate onDown;

    public Action<float> onDrag;
    public Action beginDrag;
    public Action endDrag;

    public VoidDelegate mOnPointerEnterHandler = null;
    public VoidDelegate mOnPointerExitHandler = null;

    float longStartTimeMax = 0.3f;
    public float LongStartTimeMax { set { longStartTimeMax = value; } }

    #region 長按觸
    const float interval = 0.07f;
    float time;
    bool isDown;
    bool isEnter;
    /// <summary>
    /// Set only by SetLongFun; while it is false, Update returns at once, so onLong never fires
    /// even if assigned directly.
    /// </summary>
    bool isKeep = false;
    float longStartTime;
    #endregion
    /// <summary>
    /// Reuses the object's existing listener when there is one, so repeated calls on one object
    /// share the same delegates.
    /// </summary>
    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null) listener = go.AddComponent<EventTriggerListener>();
        return listener;
    }
    public void EnableBtn(bool enable)
    {
        GetComponent<EventTriggerListener>().enabled = enable;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // longStartTime is still positive only if the press ended before the countdown ran out, or
        // if no countdown ran because isKeep is false. So a long press suppresses the click, and a
        // LongStartTimeMax of zero or less blocks every click.
        if (onClick != null && longStartTime > 0)
        {
            onClick(gameObject);
        }
    }

    public void SetLongFun(VoidDelegate fun)
    {

        onLong = fun;
        isKeep = true;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Starting time at interval makes onLong fire on the first Update after the delay, not one
        // interval later.
        time = interval;
        isDown = true;
        longStartTime = longStartTimeMax;
        if (onDown != null) onDown(gameObject);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        isEnter = true;
        if (mOnPointerEnterHandler != null) mOnPointerEnterHandler(gameObject);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        isEnter = false;
        if (mOnPointerExitHandler != null) mOnPointerExitHandler(gameObject);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
        if (onUp != null) onUp(gameObject);
    }
    private void Update()
    {
        if (!isKeep) return;
        if (isDown)
        {
            if (longStartTime > 0)
            {
                longStartTime -= Time.fixedDeltaTime;
                return;
            }
            if (isEnter)
            {

                if (time >= interval)
                {
                    time = 0;

                    if (onLong != null)
                        onLong(gameObject);
                }

                // After a fire, time restarts at 0; with a 0.02 step it reads 0.02, 0.04, 0.06,
                // 0.08, so onLong repeats every fourth Update.
                time += Time.fixedDeltaTime;
            }
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // This is straight-line distance from the start point set in OnBeginDrag, not movement
        // since the previous event.
        float offset = (eventData.position - beginPos).magnitude;
        onDrag?.Invoke(offset);
        DebugUtil.Log("OnDrag   offset：" + offset + " gameObject.Name：" + gameObject.name);
       
    }
    Vector2 beginPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        beginPos = eventData.position;
        beginDrag?.Invoke();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        endDrag?.Invoke();
    }
}
