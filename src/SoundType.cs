/// <summary>
/// Sound-table ids of shop and item sounds.
/// </summary>
public enum SoundType
{
    UseItem = 15,
    PopWindow = 26,
    NewEquip = 33,
    BtnFalse = 34,
}
