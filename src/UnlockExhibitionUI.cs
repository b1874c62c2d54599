/*
 * Shows a floating unlock notice. Open(callback) activates the view and opens the background mask
 * without the base scale tween or a uilist entry, resets trans to the origin and slides it up 120
 * units over 2 seconds. It then invokes callback and deactivates the view without going through
 * the manager.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UnlockExhibitionUI : UIBaseView
{
    [SerializeField]
    private Transform trans;
    public void Open(Action callback)
    {
        this.Open();
        trans.localPosition = Vector3.zero;
        StartCoroutine(CloseIE(callback));
    }

    public override void Open()
    {
        this.gameObject.SetActive(true);
        UIWindowManager.Instance.OpenBgMask();
    }

    protected override void Close()
    {
        this.gameObject.SetActive(false);
    }

    IEnumerator CloseIE(Action callback)
    {
        trans.DOLocalMoveY(120, 2f);
        yield return new WaitForSeconds(2);
        callback?.Invoke();
        Close();
    }
}
