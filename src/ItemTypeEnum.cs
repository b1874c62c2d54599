/// <summary>
/// Kind of a shop row (RandomDrop.value), used as the bag type: same numbering as BackType.
/// </summary>
public enum ItemTypeEnum
{
    Decorate = (int)BackType.BACK_ITEM,
    Fish = (int)BackType.BACK_SFISH,
}
