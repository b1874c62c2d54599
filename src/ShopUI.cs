/*
 * Shop window with two tabs, a diamond shop and a decorate shop, switched by toggles. Opening the
 * window always shows the diamond tab and turns its toggle on, and closing the window closes both
 * tabs.
 */
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public class ShopUI : UIBaseView
{
    [SerializeField] DiamondShop diamondShop;
    [SerializeField] D3DecorateShopUI decorateShopUI;
    [SerializeField] Toggle diamondShopToggle;
    [SerializeField] Toggle decorateShopToggle;
    protected override void Start()
    {
        base.Start();
        // Each toggle's bool handler opens its tab when the toggle is selected and closes it when
        // the toggle is deselected.
        diamondShopToggle.AddListener(OpenDiamondShop, "Audio/tongyongdianji");
        decorateShopToggle.AddListener(OpenDecorateShop, "Audio/tongyongdianji");
    }
    public override void Open()
    {
        base.Open();
        diamondShop.Open();
        diamondShopToggle.isOn = true;
    }
    protected override void OnCloseComplete()
    {
        diamondShop.Close();
        decorateShopUI.Close();
    }
    public void OpenDiamondShop()
    {
        diamondShop.Open();
    }
    public void OpenDiamondShop(bool select)
    {
        if (select)
        {
            // The tab opens only when its object is inactive, so a toggle change on an already
            // visible tab does not open it again.
            if (!diamondShop.gameObject.activeSelf)
            {
                diamondShop.Open();
            }
        }
        else
        {
            diamondShop.Close();
        }
    }
    public void OpenDecorateShop(bool select)
    {
        if (select)
        {
            if (!decorateShopUI.gameObject.activeSelf)
            {
                decorateShopUI.Open(D3DecorateShopUI.UIType.Shop);
            }
        }
        else
        {
            decorateShopUI.Close();
        }
    }
}
