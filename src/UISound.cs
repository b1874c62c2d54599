/// <summary>
/// Sound-table ids of UI effects.
/// </summary>
public enum UISound
{
    祝贺字样出现 = 30,
}
