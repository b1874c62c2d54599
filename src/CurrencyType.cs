/// <summary>
/// Currency ids, as sent in ReqMoneyChange.Currency and MoneyShow.Currency (100 gold ... 115
/// exchange coupons); the order follows the server's Currency message. The Chinese names are the
/// shop's names for the same ids.
/// </summary>
public enum CurrencyType
{
    CoinNum = 100,
    ShelvesNum = 101,
    PartyReceptionNum = 102,
    TicketNum = 103,
    YogaNum = 104,
    FeedReceptionNum = 105,
    DangerNum = 106,
    BombNum = 107,
    FishGoldNum = 108,
    DiamondNum = 109,
    BaitNum = 110,
    FishnetNum = 111,
    ElectricBombNum = 112,
    AdFreeCouponsNum = 113,
    FlyerNum = 114,
    ExchangeCouponsNum = 115,

    鱼市币 = CoinNum,
    钻石 = DiamondNum,
    水族币 = ExchangeCouponsNum,
}
