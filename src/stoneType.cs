/// <summary>
/// Catch-game items, as currency ids spent one at a time through RequestMoneyChange.
/// </summary>
public enum stoneType
{
    剑到使用 = (int)CurrencyType.TicketNum,
    有时时钟 = (int)CurrencyType.YogaNum,
    水箱使用 = (int)CurrencyType.FeedReceptionNum,
    加时使用 = (int)CurrencyType.DangerNum,
}
