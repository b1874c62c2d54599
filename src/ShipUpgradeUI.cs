/*
 * Opens the ship upgrade window without the base open animation: it activates itself at full
 * scale, shows the background mask, registers once in the window manager's list, and then fires
 * its animator trigger and starts the ship panel. Closing skips the animation as well.
 */
using Protocol;
using UnityEngine;

public class ShipUpgradeUI : UIBaseView
{

    [SerializeField]
    private ShipPanel shipPanel;
    private Animator anim;

    private void Awake()
    {
        anim = GetComponent<Animator>();
    }
    protected override void Start()
    {
        base.Start();
    }

    public override void Open()
    {
        gameObject.SetActive(true);
        gameObject.transform.localScale = Vector3.one;
        OnOpenComplete();

        if (UIWindowManager.Instance)
        {
            UIWindowManager.Instance.OpenBgMask();
            if (!UIWindowManager.Instance.uilist.Contains(this))
            {
                UIWindowManager.Instance.uilist.Add(this);
            }
        }
        ShowUI(1);
    }
    protected override void Close()
    {
        CloseWithoutAnim();
    }

    private void ShowUI(int page)
    {
        anim.SetTrigger("cao");
        if (page == 1)
        {
            shipPanel.gameObject.SetActive(true);
            shipPanel.Init();
        }
    }

    
}
