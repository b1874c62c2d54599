// Stand-in for the Unity player's lottery parts of Scene3d: the capsule result panel, the capsule machines, the stage
// wheel, the share popup and its wheel, the shop's lucky wheel entry and the ad reward on the main canvas.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The capsule result panel (UIWindowManager's NiudanResult) lies closed until a prize opens it; its prize card
    /// has the two backgrounds FishItmeUI picks from (plain, orange). The capsule corner (NiudanUI) opens its panel
    /// of machines by its own button: the ad machine (NiudanItemUI), the free machine (type 6) and the two diamond
    /// machines (types 7 and 8, the second also a NiudanItemUIBase that keeps its turntable), each opening the
    /// machine screen (NiudanLotteryUI, closed, ten prize slots). The stage wheel (LotteryUI, eight slots), the
    /// share popup (ShareUI) and the ad reward (AdCurrency) lie closed behind their openers; the lucky wheel
    /// (LuckyWheelUI, its shop and share backgrounds) opens from the share popup and from the shop's wheel entry
    /// (ShopItemLuckyWheel) on the canvas.
    /// </summary>
    static void LotteryScene(GameObject windows)
    {
        NiudanResult result = windows.GetComponent<UIWindowManager>().NiudanResultUI;
        SetField(GetField(result, "resultItemUI"), "sprBgs", new[] { new Sprite(), new Sprite() });
        result.gameObject.SetActive(false);

        NiudanLotteryUI machine = Child(windows, "NiudanLotteryUI").gameObject.AddComponent<NiudanLotteryUI>();
        AwardItem[] awards = new AwardItem[10];
        for (int i = 0; i < awards.Length; i++)
            awards[i] = Child(machine.gameObject, "award_" + i).gameObject.AddComponent<AwardItem>();
        SetField(machine, "awardItems", awards);
        machine.gameObject.SetActive(false);

        NiudanUI corner = Child(windows, "NiudanUI").gameObject.AddComponent<NiudanUI>();
        GameObject panel = (GameObject)GetField(corner, "gob_panel");
        ((Button)GetField(corner, "btn_close")).transform.SetParent(panel.transform);
        NiudanItemUI adMachine = Child(panel, "niudan_ad").gameObject.AddComponent<NiudanItemUI>();
        ((Transform)GetField(adMachine, "target")).gameObject.SetActive(false);
        SetField(Child(panel, "niudan_6").gameObject.AddComponent<NiudanLotteryItemUI>(), "lotteryTypeId", 6);
        foreach (int type in new[] { 7, 8 })
        {
            NiudanLotteryDiamondItemUI item = Child(panel, "niudan_" + type).gameObject.AddComponent<NiudanLotteryDiamondItemUI>();
            SetField(item, "lotteryTypeId", type);
            SetField(item, "niudanLotteryUI", machine);
        }
        panel.transform.Find("niudan_8").gameObject.AddComponent<NiudanItemUIBase>().LotteryType = 8;
        panel.SetActive(false);

        LotteryUI stageWheel = Child(windows, "LotteryUI").gameObject.AddComponent<LotteryUI>();
        ItemShowUI[] slots = new ItemShowUI[8];
        for (int i = 0; i < slots.Length; i++)
            slots[i] = Child(stageWheel.gameObject, "item_" + i).gameObject.AddComponent<ItemShowUI>();
        SetField(stageWheel, "items", slots);
        stageWheel.gameObject.SetActive(false);
        Opener(windows, stageWheel, () => stageWheel.gameObject.SetActive(true));

        LuckyWheelUI wheel = Child(windows, "LuckyWheelUI").gameObject.AddComponent<LuckyWheelUI>();
        SetField(wheel, "imgSpr", new[] { new Sprite(), new Sprite() });
        ShareUI share = Child(windows, "ShareUI").gameObject.AddComponent<ShareUI>();
        SetField(share, "luckyWheelUI", wheel);
        Opener(windows, share, share.Open);
        SetField(Child(windows, "ShopItemLuckyWheel").gameObject.AddComponent<ShopItemLuckyWheel>(), "luckyWheelUI", wheel);

        AdCurrency ad = Child(windows, "AdCurrency").gameObject.AddComponent<AdCurrency>();
        ((Transform)GetField(ad, "target")).gameObject.SetActive(false);
        ad.gameObject.SetActive(false);
        Opener(windows, ad, () => ad.gameObject.SetActive(true));
    }
}
