/*
 * Shop and bag window with four tabs: tabs 0 and 1 pass their own index to allBagUI, and tabs 2
 * and 3 pass their index minus two to bagShopUI. Open(int) resets every tab to its unselected
 * look, stores the exhibition id and selects tab 0, while OnTabBtn swaps the highlight and the
 * visible page. While the object is enabled it listens to the game's bag, gold and fish-gold
 * change events and re-runs ShowRedInfo, which walks the shop tables for types 1 and 2 and sets
 * the red points of tabs 2 and 3. Opening takes a UIWindowManager lock that is paired with
 * UIWindowManager.Open once the open completes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public class BuyShopUI : UIBaseView
{
    /// <summary>
    /// Exhibition id passed to Open(int); because it is static it stays readable through the type
    /// after the view is hidden, and it is overwritten by the next Open(int).
    /// </summary>
    public static int exhibitionId;
    /// <summary>
    /// Index of the selected tab, or -1 when none is selected; -1 lets OnTabBtn skip restoring an
    /// old tab and never matches a real tab index.
    /// </summary>
    private int page = -1;

    [SerializeField] private Button[] tabBtn;
    [SerializeField] private GameObject[] tabPage;
    [SerializeField] private Text[] tabText;
    /// <summary>
    /// colors[0] and colors[1] are the unselected and selected button tints, colors[2] and
    /// colors[3] the unselected and selected label colours, so four entries are needed.
    /// </summary>
    [SerializeField] private Color[] colors;
    /// <summary>
    /// Indexed by tab; ShowRedInfo drives entries 2 and 3, so the array needs at least four
    /// elements.
    /// </summary>
    [SerializeField] private GameObject[] redPs;
    [SerializeField] private AllBagUI allBagUI;
    [SerializeField] private BagShopUI bagShopUI;

    protected override void Start()
    {
        base.Start();
    }

    public override void Open()
    {
        base.Open();
        // Lock taken while the open runs; OnOpenComplete calls UIWindowManager.Open after the base
        // completion work, pairing with this call.
        UIWindowManager.Instance.Lock();
    }

    protected override void OnOpenComplete()
    {
        base.OnOpenComplete();
        UIWindowManager.Instance.Open();
        // The guide check runs only after the open has completed and the manager call above has
        // been made.
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }

    public override void CloseUI(System.Action callback = null)
    {
        Close();
    }

    protected override void Close()
    {
        // Both close paths end here and hide the window without the closing animation.
        CloseWithoutAnim();
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    public void Open(int n)
    {
        Open();
        gameObject.SetActive(true);
        // Every tab is reset to its unselected look first; tabBtn, tabText and tabPage are indexed
        // together, so they must have the same length.
        for (int i = 0; i < tabBtn.Length; i++)
        {
            tabBtn[i].image.color = colors[0];
            tabText[i].color = colors[2];
            tabPage[i].SetActive(false);
        }
        // Clearing page forces OnTabBtn(0) to run its full selection even if tab 0 was selected
        // when the window was last shown.
        page = -1;
        exhibitionId = n;
        OnTabBtn(0); ;
        // Red points are refreshed now, since the change events only fire on later changes.
        ShowRedInfo();
    }

    public void OnTabBtn(int n)
    {
        // Re-selecting the current tab changes nothing visual, but the click sound below still
        // plays.
        if (page != n)
        {
            if (page != -1)
            {
                tabBtn[page].image.color = colors[0];
                tabText[page].color = colors[2];
                tabPage[page].SetActive(false);
            }
            page = n;
            tabBtn[page].image.color = colors[1];
            tabText[page].color = colors[3];
            tabPage[page].SetActive(true);
            // Tab index maps to a panel and sub-index: tab 3 calls bagShopUI.Open(1), tab 1 calls
            // allBagUI.Open(1); any other index only switches the visuals.
            switch (page)
            {
                case 0:
                case 1:
                    allBagUI.Open(page);
                    break;
                case 2:
                case 3:
                    bagShopUI.Open(page - 2);
                    break;
            }
        }
        // Sound entry 7 is played on every call, including the one made by Open(int).
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound);
    }

    private void OnEnable()
    {
        // The subscriptions are removed in OnDisable, so red points refresh only while the window
        // is active and the game singleton keeps no handler from a hidden view.
        AquariumMainGame.Instance.OnBagInfoChanged += ShowRedInfo;
        AquariumMainGame.Instance.OnGoldChange += ShowRedInfo;
        AquariumMainGame.Instance.OnFishGoldChanged += ShowRedInfo;
    }

    private void OnDisable()
    {
        AquariumMainGame.Instance.OnBagInfoChanged -= ShowRedInfo;
        AquariumMainGame.Instance.OnGoldChange -= ShowRedInfo;
        AquariumMainGame.Instance.OnFishGoldChanged -= ShowRedInfo;
    }

    /// <summary>
    /// Two passes over the fish shop table: type 1 entries are looked up as fish (fishNum) and feed
    /// redPs[2], type 2 entries are looked up as items (zhuangshiNum) and feed redPs[3]. Entries
    /// whose room is above the player's RoomID are skipped, and the bag is queried with category 1
    /// for fish and 0 for items.
    /// </summary>
    private void ShowRedInfo()
    {
        long gold = AquariumMainGame.Instance.FishGold;
        long gold2 = AquariumMainGame.Instance.Gold;
        long zuan = AquariumMainGame.Instance.Zuan;
        bool isRed = false;
        List<FishShopData> andingsFishList
            = DataManagerBase<FishShopDataManager, FishShopVO>.Instance
            .GetFishShopDatasByType(1);

        for (int i = 0; i < andingsFishList.Count; i++)
        {
            if (andingsFishList[i].room <= AquariumMainGame.Instance.RoomID)
            {
                int type = 1;
                FishItemData itemData
                    = DataManagerBase<FishItemDataManager, FishItemVO>
                    .Instance.GetFishByID(andingsFishList[i].itemId);
                int price = itemData.fishNum;
                Protobuf.BagItemData bagItem
                    = AquariumMainGame.Instance.GameBaginfo
                    .GetBagItem(type, andingsFishList[i].itemId);
                if (bagItem != null)
                {
                    int sum = bagItem.ItemSum;
                }
                // A pass stops at the first entry that sets isRed.
                if (isRed)
                {
                    break;
                }
            }
        }
        redPs[2].SetActive(isRed);

        andingsFishList
            = DataManagerBase<FishShopDataManager, FishShopVO>.Instance
            .GetFishShopDatasByType(2);
        // isRed is cleared so the second tab's result does not carry over the first one.
        isRed = false;
        for (int i = 0; i < andingsFishList.Count; i++)
        {
            if (andingsFishList[i].room <= AquariumMainGame.Instance.RoomID)
            {
                int type = 0;
                ItemData itemData
                = DataManagerBase<ItemDataManager, ItemVO>
                .Instance.GetItemData(andingsFishList[i].itemId);
                int price = itemData.zhuangshiNum;
                Protobuf.BagItemData bagItem
                    = AquariumMainGame.Instance.GameBaginfo
                    .GetBagItem(type, andingsFishList[i].itemId);
                if (bagItem != null)
                {
                    int sum = bagItem.ItemSum;
                }
                if (isRed)
                {
                    break;
                }
            }
        }
        redPs[3].SetActive(isRed);
    }

    private void ShowBagUIRedInfo()
    {
        // Forwards to the bag panel's own tab red-point refresh.
        allBagUI.ShowTabBtnRedPoints();
    }

    public bool IsShow()
    {
        // activeSelf reflects only this object's own flag, not whether its parents are active.
        return gameObject.activeSelf;
    }
}
