/// <summary>
/// Holds the string keys for UI screens as constants; every value equals its field name except
/// LongShopUI, whose value is LongFragmentUI.
/// </summary>
public class UIName
{
    /// <summary>
    /// As const fields, these values are compiled into each caller, so changing one means
    /// rebuilding the code that uses it.
    /// </summary>
    public const string ShipUpgradeUI = "ShipUpgradeUI";
    public const string SetupUI = "SetupUI";
    public const string ShipUpUIPopupPanel = "ShipUpUIPopupPanel";

    public const string CatchFishUI = "CatchFishUI";

    public const string CatchFishContinueUI = "CatchFishContinueUI";

    public const string CatchFishGameEndUI = "CatchFishGameEndUI";

    public const string SceneManagerUI = "SceneManagerUI";

    /// <summary>
    /// The value keeps the Cacth spelling of its name, so any key compared with it must be spelled
    /// the same way.
    /// </summary>
    public const string CacthFishPlayAdUI = "CacthFishPlayAdUI";

    public const string CatchFishShowResultUI = "CatchFishShowResultUI";

    public const string CatchFishUnlockRoomUI = "CatchFishUnlockRoomUI";

    public const string CatchFishActivityUI = "CatchFishActivityUI";

    /// <summary>
    /// This value also carries the Cacth spelling, exactly as its name does.
    /// </summary>
    public const string CacthFishActivityGameEndUI = "CacthFishActivityGameEndUI";

    public const string RandomShipUI = "RandomShipUI";

    public const string CharmRankingUI = "CharmRankingUI";

    public const string SceneLockUI = "SceneLockUI";

    public const string DailyMissionUINew = "DailyMissionUINew";

    public const string ActivityUI = "ActivityUI";

    public const string FishLabUI = "FishLabUI";

    public const string FishShopUI = "FishShopUI";

    // 龙之一片
    public const string LongShopUI = "LongFragmentUI";

    // 装饰市场
    public const string DecorateMarketUI = "DecorateMarketUI";

    public const string FingerGuessingGameUI = "FingerGuessingGameUI";
}
