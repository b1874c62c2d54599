/*
 * Runs a confirm/cancel dialog that passes a bool to the callback given to Open. Open stores that
 * callback, can replace the description and button title, unlocks both buttons and shows the panel
 * with a punch-scale. Confirm locks both buttons and reports true but leaves the panel open, so
 * the caller then calls Close or ReOpen. Cancel shrinks and hides the panel through Close, then
 * reports false.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ConfirmPanel : MonoBehaviour {

    [SerializeField]
    private Text desText;

    [SerializeField]
    private Text btnTitleText;

    [SerializeField]
    private Button btn_confirm;

    [SerializeField]
    private Button btn_cancel;

    [SerializeField]
    private bool dontPlaySound;

    private Action<bool> callback;

    void Start() {
        if (dontPlaySound) {
            // With dontPlaySound set, the listener goes straight onto onClick instead of through
            // the AddListener extension that the other buttons use.
            btn_confirm.onClick.AddListener(() => {
                // Locking both buttons keeps a second click from invoking the callback again while
                // the caller handles the result.
                btn_confirm.interactable = false;
                btn_cancel.interactable = false;
                callback?.Invoke(true);
            });
        } else {
            btn_confirm.AddListener(() => {
                btn_confirm.interactable = false;
                btn_cancel.interactable = false;
                callback?.Invoke(true);
            });
        }

        btn_cancel.AddListener(() => {
            // The false result is delivered only after the shrink tween ends and the panel is
            // inactive.
            Close(() => callback?.Invoke(false));
        });
    }

    /// <summary>
    /// Tweens the scale from 1 down to 0.8 over 0.2 s, then deactivates the panel and invokes this
    /// parameter, which is not the stored field callback.
    /// </summary>
    public void Close(Action callback = null) {
        btn_confirm.interactable = false;
        btn_cancel.interactable = false;
        transform.localScale = Vector3.one;
        transform.DOScale(Vector3.one * 0.8f, 0.2f).OnComplete(() => {
            gameObject.SetActive(false);
            callback?.Invoke();
        });
    }


    public void ReOpen(){
        btn_confirm.interactable = true;
        btn_cancel.interactable = true;
    }

    public void Open(Action<bool> callback,string des = "", string btnTitle ="") {
        this.callback = callback;
        // An empty des or btnTitle keeps whatever text is already shown rather than clearing it.
        if (!string.IsNullOrEmpty(des)) {
            desText.text = des;
        }
        if (!string.IsNullOrEmpty(btnTitle)) {
            btnTitleText.text = btnTitle;
        }

        btn_confirm.interactable = true;
        btn_cancel.interactable = true;

        gameObject.SetActive(true);
        // The scale is reset first, so a panel that Close left at 0.8 punches around full size.
        transform.localScale = Vector3.one;
        transform.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10);
    }
}
