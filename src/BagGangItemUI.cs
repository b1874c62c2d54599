/*
 * Acts as a drop target: accepted drags go to the onDrop handler, and clicks are reported to the
 * SetOnClick action as an integer parsed from the GameObject's name. It can also pulse its button
 * image, activate the first num sizeGo objects and spawn copies of effect. Callers wire onDrop and
 * SetOnClick before the slot is used.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System;
using DG.Tweening;
using UnityEngine.Events;
using Protobuf;

public class BagGangItemUI : ObjectBase, IDropHandler,IPointerEnterHandler,IPointerExitHandler
{
    public GameObject[] sizeGo;
    public Button btn;
    public RectTransform grid;
    public GameObject effect;
    public Action<BagGangItemUI, UIDrag> onDrop;
    private Action<int> action;
    void Start()
    {
        btn.AddListener(OnClick);
    }
    /// <summary>
    /// Forwards only drags whose UIDrag is still in DragBegin; drops from objects without a UIDrag,
    /// or in any other state, are ignored.
    /// </summary>
    public void OnDrop(PointerEventData data)
    {
        GameObject a = data.pointerDrag;
        if (a != null)
        {
            UIDrag drag = a.GetComponent<UIDrag>();
            if (drag != null && drag.DragState == UIDragState.DragBegin)
            {
                if (onDrop != null)
                {
                    onDrop(this, drag);
                }
            }
        }
    }
    public void OnPointerEnter(PointerEventData data)
    {

    }
    public void OnPointerExit(PointerEventData data)
    {

    }
    
    public void SetOnClick(Action<int> action)
    {
        this.action = action;
    }
    /// <summary>
    /// The GameObject name must be an integer string such as "3", since int.Parse throws
    /// FormatException otherwise; nothing is parsed when no action is set.
    /// </summary>
    private void OnClick()
    {
        if (action != null)
        {
            int n = int.Parse(MyGo.name);
            action(n);
        }
    }
    /// <summary>
    /// Rises from 0 to 1 at mid-time and falls back to 0, so each 2-second loop fades toward the
    /// target and back: from an opaque start, alpha is 1 at 0 s, 0.392 at 1 s and 1 again at 2 s.
    /// </summary>
    AnimationCurve curve = new AnimationCurve(new Keyframe[]{
        new Keyframe(0, 0),
        new Keyframe(0.5f, 1),
        new Keyframe(1, 0f)
        });
    Tween tween;
    /// <summary>
    /// The old tween is killed first so two loops never drive the colour at once; killing leaves
    /// the colour mid-fade, hence the reset to opaque white when stopping.
    /// </summary>
    public void PlayAct(bool play)
    {
        if (tween != null)
        {
            tween.Kill(false);
        }
        if (play)
        {
            tween = btn.image.DOColor(new Color(1, 1, 1, 0.392f), 2).SetEase(curve).SetLoops(-1);
        }
        else
        {
            btn.image.color = new Color(1, 1, 1, 1);
        }
    }
    

    public void SetSize(int num)
    {
        for (int i = 0; i < num; ++i)
        {
            sizeGo[i].SetActive(true);
        }
    }
    public void ShowPlayEffect()
    {
        GameObject go = Instantiate(effect, Trans);
        go.transform.localPosition = Vector3.zero;
    }
    IEnumerator PlayEffect()
    {
        effect.SetActive(true);
        yield return new WaitForSeconds(3);
        effect.SetActive(false);
    }
}
