/*
 * Scrolling text view with a second close button wired in Start. Close hides the view and, when a
 * UIWindowManager exists, removes the view from the manager's list and opens "SetupUI" again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 滚动文本界面
/// </summary>
public class TextScrollUI : UIBaseView
{
    [SerializeField]
    private Button btn_close_2;

    protected override void Start()
    {
        base.Start();

        btn_close_2.AddListener(Close);
    }

    protected override void Close()
    {
        this.gameObject.SetActive(false);
        // Without a window manager, Close only hides the view.
        if (UIWindowManager.Instance)
        {
            UIWindowManager.Instance.uilist.Remove(this);
            UIWindowManager.Instance.GetUI("SetupUI").Open();
        }
    }
}
