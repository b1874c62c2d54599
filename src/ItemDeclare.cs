/// <summary>
/// Item table declarations. ItemGroupType is the item table's groupId.
/// </summary>
public class ItemDeclare
{
    public enum ItemGroupType
    {
        GROUPTYPE_WheelType = 10,
    }
}
