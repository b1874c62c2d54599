/*
 * Pops up the ship upgrade tip: Open shows the background mask and half a second later activates
 * the view with a scale tween from 0.4 to 1, keeping the button disabled until the tween ends; the
 * button closes it, and once closing finishes ShipUpgradeUI is opened.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//船只升级
public class UpgradeTipsUI : UIBaseView
{
    //升级按钮
    [SerializeField]
    private Button btn_upgrade;
    protected override void Start()
    {
        base.Start();
        btn_upgrade.AddListener(OnBtnClick);
    }

    public override void Open()
    {
        UIWindowManager.Instance.OpenBgMask();
        // Invoke finds DelayOpen by name, so renaming that method stops the panel from opening.
        Invoke("DelayOpen", 0.5f);
    }

    private void DelayOpen()
    {
        this.gameObject.SetActive(true);
        UIWindowManager.Instance.Open();
        gameObject.transform.localScale = Vector3.one * 0.4f;
        btn_upgrade.interactable = false;
        gameObject.transform.DOScale(Vector3.one, 1f).SetEase(curve).OnComplete(OnOpenComplete).OnComplete(() => btn_upgrade.interactable = true);
        // Adds the view to uilist only when absent, so repeated opens do not register it twice.
        if (UIWindowManager.Instance && !UIWindowManager.Instance.uilist.Contains(this))
        {
            UIWindowManager.Instance.uilist.Add(this);
        }
        //音效
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(30).sound);
    }

    private void OnBtnClick()
    {
        Close();
    }

    protected override void OnCloseComplete()
    {
        base.OnCloseComplete();
        UIWindowManager.Instance.Open();
        UIWindowManager.Instance.GetUI("ShipUpgradeUI").Open();
    }
}
