/*
 * Tips popup. Open shows the background mask at once and the popup itself 0.5 s later. The popup
 * then scales from 0.4 to 1 over 1 s along curve with both buttons locked, registers in uilist and
 * plays a pop sound. Confirm takes it out of uilist and hides it directly.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ShopTipsUI : UIBaseView {

    [SerializeField]
    private Button btn_confirm;
    private bool openShopUIOnClosed;
    
    protected override void Start() {
        base.Start();
        btn_confirm.AddListener(OnConfirmBtnClick);
    }

    public override void Open() {
        UIWindowManager.Instance.OpenBgMask();
        // Open deliberately doesn't call base.Open; DelayOpen does the showing itself after the
        // delay.
        Invoke("DelayOpen", 0.5f);
    }

    private void DelayOpen()
    {
        gameObject.SetActive(true);
        UIWindowManager.Instance.Open();
        gameObject.transform.localScale = Vector3.one * 0.4f;
        // Both buttons stay locked until the scale tween finishes, so neither can be pressed
        // mid-animation.
        btn_confirm.interactable = false;
        closeBtn.interactable = false;
        gameObject.transform.DOScale(Vector3.one, 1f)
            .SetEase(curve).OnComplete(OnOpenComplete).OnComplete(() => {
                btn_confirm.interactable = true;
                closeBtn.interactable = true;
            });
        // The Contains check keeps repeated opens from adding duplicate entries.
        if (UIWindowManager.Instance && !UIWindowManager.Instance.uilist.Contains(this))
        {
            UIWindowManager.Instance.uilist.Add(this);
        }

        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData((int)SoundType.PopWindow).sound);
    }


    void OnConfirmBtnClick() {
        // Confirm skips the base close path, removing the entry and deactivating directly.
        UIWindowManager.Instance.uilist.Remove(this);
        gameObject.SetActive(false);
    }

    protected override void OnCloseComplete()
    {
    }
}
