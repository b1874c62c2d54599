/// <summary>
/// Configure-table ids named by the catch game (cast to int for GetConfigueData).
/// </summary>
public enum ConfigrueTable
{
    CATCH_TIME = 21,
    CATCH_DEFAULT = 22,
    ADD_TIME = 23,
    YOU_SHI = 24,
}
