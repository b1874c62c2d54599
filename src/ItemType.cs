/// <summary>
/// RoleAsset.Category of a non-currency asset: 2 decoration item, 3 fish.
/// </summary>
public enum ItemType
{
    ITEM = 2,
    FISH = 3,
}
