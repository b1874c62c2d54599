/// <summary>
/// Fish table type: normal fish keep to a depth band of their move area, others use its whole
/// depth.
/// </summary>
public enum FishRareType
{
    Normal = 1,
}
