/// <summary>
/// RoleAsset.Category of a currency asset; its Sn is then a CurrencyType id.
/// </summary>
public enum MoneyType
{
    GOLD = 1,
}
