/// <summary>
/// RechargeGood.ProductCategory values that the recharge shop tells apart.
/// </summary>
public enum Currency
{
    Gift = 2,
}
