/*
 * Dialog that reports one choice through its callback: the button passes true, and the back-key
 * Close passes false.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdAddDigNum : UIBaseView
{
    [SerializeField] private Button btn_addDigNum;

    private System.Action<bool> callback = null;

    protected override void Start()
    {
        base.Start();

        btn_addDigNum.AddListener(OnBtnAddDigNumClick);
    }

    public void Open(System.Action<bool> callback)
    {
        base.Open();

        this.callback = callback;
    }

    private void OnBtnAddDigNumClick()
    {
        // Calls base.Close rather than the override, so the callback gets true only and not an
        // extra false.
        base.Close();
        callback?.Invoke(true);
    }

    // 这里是返回键
    protected override void Close()
    {
        base.Close();
        callback?.Invoke(false);
    }
}
