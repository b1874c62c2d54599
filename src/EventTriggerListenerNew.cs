/*
 * Bridges EventSystem pointer and drag events on a UI object to Action callbacks. Each handler is
 * implemented explicitly, so it is reachable only through its interface. OnPointerDown arms a
 * countdown: a release before it ends raises OnClick, and holding past it makes Update raise
 * OnPress repeatedly while the pointer stays over the object. Drag events report the start
 * position, then distance from it, then the end position.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class EventTriggerListenerNew : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
         IPointerEnterHandler, IPointerExitHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public Action<GameObject> OnPointerEnterHandler;
    public Action<GameObject> OnPointerExitHandler;
    public Action<GameObject> OnClick;//点击
    public Action<GameObject> OnPress;//长按
    public Action<GameObject> OnUp;//抬起
    public Action<GameObject> OnDown;//按下

    public Action<float> Drag;//拖拽
    public Action<Vector2> BeginDrag;//拖拽开始
    public Action<Vector2> EndDrag;//拖拽结束

    private float longStartTimeMax = 0.3f;
    public float LongStartTimeMax { set { longStartTimeMax = value; } }

    //长按触发
    const float interval = 0.07f;
    float time;
    bool isDown;
    bool isEnter;
    bool isKeep = false;
    float longStartTime;

    /// <summary>
    /// 没有添加和获取组件
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static EventTriggerListenerNew Get(GameObject go)
    {
        // Returns the existing listener when present and adds one only on first use, so all
        // callers share one set of callbacks.
        EventTriggerListenerNew listener = go.GetComponent<EventTriggerListenerNew>();
        if (listener == null) listener = go.AddComponent<EventTriggerListenerNew>();
        return listener;
    }
    /// <summary>
    /// 启用按钮
    /// </summary>
    /// <param name="enable">是否启用</param>
    public void EnableBtn(bool enable)
    {
        GetComponent<EventTriggerListenerNew>().enabled = enable;
    }

    /// <summary>
    /// 单击
    /// </summary>
    /// <param name="eventData"></param>
    void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
    {
        // longStartTime stays positive only if the release came before the countdown ended, so a
        // long press raises no OnClick; a LongStartTimeMax of zero or less suppresses every click.
        if (OnClick != null && longStartTime > 0)
        {
            OnClick(gameObject);
        }
    }
    /// <summary>
    /// 长按
    /// </summary>
    /// <param name="fun"></param>
    public void SetLongFun(Action<GameObject> fun)
    {

        OnPress = fun;
        isKeep = true;
    }
    /// <summary>
    /// 按下
    /// </summary>
    /// <param name="eventData"></param>
    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        // Starting at interval lets the first OnPress fire on the first Update after the delay.
        time = interval;
        isDown = true;
        longStartTime = longStartTimeMax;
        OnDown?.Invoke(gameObject);
    }
    /// <summary>
    /// 进入
    /// </summary>
    /// <param name="eventData"></param>
    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        isEnter = true;
        OnPointerEnterHandler?.Invoke(gameObject);
    }
    /// <summary>
    /// 离开
    /// </summary>
    /// <param name="eventData"></param>
    void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
    {
        isEnter = false;
        OnPointerExitHandler?.Invoke(gameObject);
    }

    /// <summary>
    /// 抬起
    /// </summary>
    /// <param name="eventData"></param>
    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
        OnUp?.Invoke(gameObject);
    }

    private void Update()
    {
        // The countdown runs on every press whether or not SetLongFun was called, so assigning
        // OnPress directly is enough to get repeats.
        if (isDown)
        {
            if (longStartTime > 0)
            {
                // Subtracts the fixed step once per Update; with the default 0.3 and a 0.02 step,
                // the delay lasts about 15 calls.
                longStartTime -= Time.fixedDeltaTime;
                return;
            }
            if (isEnter)
            {
                if (time >= interval)
                {
                    time = 0;
                    OnPress?.Invoke(gameObject);
                }

                // time restarts at 0 after each fire, so with a 0.02 step OnPress repeats every
                // fourth Update while the pointer is held over the object.
                time += Time.fixedDeltaTime;
            }
        }
    }

    //拖拽开始里
    void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
    {
        beginPos = eventData.position;
        BeginDrag?.Invoke(beginPos);
    }

    Vector2 beginPos;
    //拖拽开始移动开始按下保持移动
    void IDragHandler.OnDrag(PointerEventData eventData)
    {
        float offset = (eventData.position - beginPos).magnitude;//计算拖拽距离
        // Each event reports the total distance from the begin position, not the movement since
        // the previous event.
        Drag?.Invoke(offset);
        DebugUtil.Log("OnDrag   offset：" + offset + " gameObject.Name：" + gameObject.name);
    }

    void IEndDragHandler.OnEndDrag(PointerEventData eventData)
    {
        EndDrag?.Invoke(eventData.position);
    }


}
