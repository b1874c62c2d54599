/*
 * Base class for animated pop-up views that cooperate with UIWindowManager. Open activates the
 * object, pops main_panel from 1.05 to 1 scale over 0.12 seconds, and registers the view in the
 * manager's uilist while opening the background mask. Closing shrinks main_panel to 0.8 over 0.12
 * seconds, then deactivates the object and removes it from uilist; the manager hides the mask only
 * once no view is listed. Subclasses hook OnOpenComplete and OnCloseComplete or override Open and
 * Close.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
public class UIBaseView : MonoBehaviour
{
    [SerializeField]
    protected Button closeBtn;
    [SerializeField]
    protected AnimationCurve curve;
    /// <summary>
    /// One-shot listener: OnCloseComplete invokes it and then clears it, so callers must subscribe
    /// again on every open.
    /// </summary>
    public Action OnClose;
    //开启关闭动画的主面板,空默认脚本绑定的gameobject
    [SerializeField]
    GameObject main_panel;
    protected virtual void Start()
    {
        if(this.closeBtn)
        {
            this.closeBtn.AddListener(Close);
        }
    }


    /// <summary>
    /// 关闭UI事件
    /// </summary>
    protected virtual void Close()
    {
        Close(null);
    }

    protected void Close(Action callback)
    {

        if (main_panel == null)
        {
            main_panel = this.gameObject;
        }
        // Reset to full size first so the shrink always starts from 1, even if the opening tween
        // had not finished.
        main_panel.transform.localScale = new Vector3(1f, 1f, 1f);
        main_panel.transform.DOScale(Vector3.one * 0.8f, 0.12f).OnComplete(() =>
        {
            CloseWithoutAnim(callback);
        });
    }

    protected void CloseWithoutAnim(Action callback = null)
    {
        this.gameObject.SetActive(false);
        // Must come before CloseBgMask, which leaves the mask up while uilist still has entries.
        UIWindowManager.Instance.uilist.Remove(this);
        UIWindowManager.Instance.CloseBgMask();
        if (callback != null)
        {
            callback();
        }
        OnCloseComplete();
    }

    protected virtual void OnCloseComplete()
    {
        OnClose?.Invoke();
        OnClose = null;
    }


    /// <summary>
    /// 对外关闭UI接口
    /// </summary>
    public virtual void CloseUI(Action callback = null)
    {
        Close(callback);
    }

    /// <summary>
    /// 打开UI事件
    /// </summary>
    public virtual void Open()
    {
        this.gameObject.SetActive(true);
        if (main_panel == null)
        {
            main_panel = this.gameObject;
        }
        main_panel.transform.localScale = Vector3.one * 1.05f;
        main_panel.transform.DOScale(Vector3.one, 0.12f).SetEase(this.curve).OnComplete(() =>
        {
            OnOpenComplete();
        });
        if (UIWindowManager.Instance) 
        {
            UIWindowManager.Instance.OpenBgMask();
            // The Contains check keeps a view that is reopened while already open from being
            // listed twice, so a single Remove on close clears it.
            if(!UIWindowManager.Instance.uilist.Contains(this))
                UIWindowManager.Instance.uilist.Add(this);
        }
    }
    public void OpenWithoutAnim()
    {
        this.gameObject.SetActive(true);
        if (UIWindowManager.Instance)
        {
            UIWindowManager.Instance.OpenBgMask();
            if (!UIWindowManager.Instance.uilist.Contains(this))
                UIWindowManager.Instance.uilist.Add(this);
        }
        OnOpenComplete();
    }
    protected virtual void OnOpenComplete()
    {

    }

    public void SetCloseBtnEnabled(bool interactable)
    {
        closeBtn.interactable = interactable;
    }
}
