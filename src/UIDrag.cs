/*
 * Makes a UI item draggable inside a ScrollRect. At drag start it uses the first movement to
 * decide whether to drag the item itself or hand the gesture to the scroll list. Item drags report
 * through OnBegin, OnMove and OnEnd, or through OnDrop when a caller has set the state to DragIn.
 * A CanvasGroup that lets raycasts pass through the item exists only during a drag. StopDrag stops
 * the callbacks until the drag ends, and CameraMove is locked from the start to the end of each
 * drag.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class UIDrag : ObjectBase, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    ScrollRect scrollRect;
    
    UIDragState dragState;

    CanvasGroup group;

    public Action<UIDrag> OnBegin;

    public Action<UIDrag> OnMove;

    public Action<UIDrag> OnEnd;

    public Action OnDrop;

    public Action<bool> OnBackToList;

    private bool isStop;

    public bool IsStop
    {
        // IsStop is the inverse of isStop: it reads true when drags are not stopped, and setting
        // it to true clears the stop.
        get { return !isStop; }
        set { isStop = !value; }
    }

    bool isCanDrag = true;

    bool isCanSlide;

    float slideDis = 150f;

    public Vector2 StartPos { get; private set; }

    public Vector2 DragPos { get; private set; }

    public int Index { get; private set; }

    Vector2 oldV2;

    Vector3 movePos;


    public UIDragState DragState
    {
        get { return dragState; }
        set { dragState = value; }
    }

    void Start()
    {

    }

    public void Init(int index)
    {
        // A CanvasGroup left over from an earlier drag is removed at once with DestroyImmediate,
        // so the item blocks raycasts again right away.
        if (group != null)
        {
            DestroyImmediate(group);
            group = null;
        }

        Index = index;
    }

    public void BackToList()
    {
        if (OnBackToList != null)
        {
            OnBackToList(true);
        }
    }

    public void StopDrag()
    {
        isStop = true;
    }

    /// <summary>
    /// Each call replaces all three callbacks, and any argument left out sets its callback to null.
    /// </summary>
    public void SetData(ScrollRect rect, Action<UIDrag> action1 = null, Action<UIDrag> action2 = null, Action<UIDrag> action3 = null)
    {
        scrollRect = rect;
        OnBegin = action1;
        OnMove = action2;
        OnEnd = action3;
    }


    public void OnBeginDrag(PointerEventData eventData)
    {
        // The camera lock is taken before the isStop check, and OnEndDrag releases it before its
        // own check, so a stopped drag still locks and unlocks the camera.
        CameraMove.Instance.Locked = true;
        Vector2 tempV2 = eventData.delta;

        if (isStop)
            return;  

        oldV2 = GetPointerPos(eventData);
        StartPos = oldV2;

        if (isCanSlide)
        {
            // Compares the first movement: if |dy| is at least |dx|/2.14 the item is dragged,
            // otherwise the list slides. A delta of (10,5) drags, since 5 >= 4.67; a delta of
            // (10,3) slides, since 3 < 4.67.
            if (Mathf.Abs(tempV2.y) >= Mathf.Abs(tempV2.x) / 2.14f)
            {
                dragState = (isCanDrag ? UIDragState.DragBegin : UIDragState.Normal);
            }
            else
            {
                dragState = UIDragState.Slide;
                if (scrollRect != null)
                    scrollRect.OnBeginDrag(eventData);
            }
        }
        else
        {
            // With sliding turned off, every gesture is an item drag, or nothing at all when
            // dragging is turned off too.
            dragState = (isCanDrag ? UIDragState.DragBegin : UIDragState.Normal);
        }

        if (dragState == UIDragState.DragBegin)
        {
            if (OnBegin != null)
            {
                DebugUtil.Log("OnBegin==============");
                if (scrollRect != null)
                {
                    // Stops any scroll inertia before OnBegin runs. This only happens when OnBegin
                    // is set.
                    scrollRect.StopMovement();
                }
                    
                OnBegin(this);
            }

            // With blocksRaycasts set to false, pointer raycasts pass through the dragged item to
            // whatever lies beneath it. The group is destroyed when the drag ends.
            group = MyGo.AddComponent<CanvasGroup>();
            group.blocksRaycasts = false;
        }

    }

    /// <summary>
    /// 相应拖拽
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (isStop)
            return;

        switch (dragState)
        {
            case UIDragState.DragBegin:
                {

                    Vector2 vec2 = GetPointerPos(eventData);
                    // DragPos is the movement since the previous event, in the local space of the
                    // UI camera rect, not the distance from StartPos.
                    DragPos = vec2 - oldV2;
                    oldV2 = vec2;
                    if (OnMove != null)
                        OnMove(this);
                }
                break;
            case UIDragState.Slide:

                if (scrollRect != null && isCanSlide)
                    scrollRect.OnDrag(eventData);

                break;
            default:
                break;
        }



    }

    /// <summary>
    /// 拖拽结束
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        CameraMove.Instance.Locked = false;
        if (group != null)
        {
            Destroy(group);
            group = null;
        }

        // Returning early leaves isStop and dragState unchanged; only a drag that is not stopped
        // reaches the reset below.
        if (isStop)
            return;
        switch (dragState)
        {
            case UIDragState.Slide:
                if (scrollRect != null && isCanSlide)
                    scrollRect.OnEndDrag(eventData);
                break;
            case UIDragState.DragBegin:
                if (OnEnd != null)
                    OnEnd(this);

                break;
            // No handler in this class sets DragIn; the state comes from SetState or DragState.
            case UIDragState.DragIn:
                if (OnDrop != null)
                    OnDrop();

                break;
            default:
                break;
        }

        isStop = false;
        DebugUtil.Log("OnEndDragOnEndDragOnEndDrag 333333");
        dragState = UIDragState.Normal;
    }


    public void SetState(UIDragState state)
    {
        dragState = state;
    }

    public void SetCanSlide(bool isCan)
    {
        isCanSlide = isCan;
    }

    public void SetCanDrag(bool can)
    {
        isCanDrag = can;
    }


    /// <summary>
    /// 检测触碰的点坐标
    /// </summary>
    Vector2 GetPointerPos(PointerEventData eventData)
    {
        Vector2 localPointerPos;
        // Converts the screen point into the local space of UiCameraRect, so StartPos, DragPos and
        // oldV2 all share that space.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(UIWindowManager.Instance.UiCameraRect, eventData.position, UIWindowManager.Instance.UICamera, out localPointerPos);
        return localPointerPos;
    }

    private void OnApplicationFocus(bool isFocus)
    {
        // Losing focus during an item drag ends the drag at once: the camera is unlocked, the
        // CanvasGroup is removed, OnEnd is called and the state returns to Normal. A later
        // OnEndDrag then finds Normal and calls no callback.
        if (!isFocus)
            if (dragState == UIDragState.DragBegin)
            {
                dragState = UIDragState.Focus;
                CameraMove.Instance.Locked = false;
                if (group != null)
                {
                    Destroy(group);
                    group = null;
                }

                if (OnEnd != null)
                    OnEnd(this);

                dragState = UIDragState.Normal;
            }
    }

    void Update()
    {
    }


}
