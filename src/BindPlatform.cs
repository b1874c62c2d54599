/// <summary>
/// Carries a set of platform names as a plain string array.
/// </summary>
public struct BindPlatform
{
    public string[] plats;
}
