/// <summary>
/// Recharge shop tabs, as in RechargeGood.TabGroup: 1 currencies, 2 gifts.
/// </summary>
public enum Pagination
{
    Pagtype1 = 1,
    Pagtype2 = 2,
}
