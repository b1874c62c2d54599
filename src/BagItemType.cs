/// <summary>
/// Bag type passed to GameBagData, same numbering as BackType.
/// </summary>
public enum BagItemType
{
    Item = (int)BackType.BACK_ITEM,
}
