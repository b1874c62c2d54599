/// <summary>
/// Button sound passed to Button.AddListener by buttons that act on the whole screen: the common
/// click of the sound table.
/// </summary>
public class MASK_TYPE
{
    public const int GLOBAL = 7;
}
