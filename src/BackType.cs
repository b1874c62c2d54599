/// <summary>
/// The two bags of GameBagData: 0 items (decorations), 1 fish.
/// </summary>
public enum BackType
{
    BACK_ITEM = 0,
    BACK_SFISH = 1,
}
