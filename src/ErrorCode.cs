/// <summary>
/// Result codes. Success is the `status` header of a good reply. ReconnectFail is handed to
/// NetDisconnect.Open as the language id of its notice, the same text as Open's default.
/// </summary>
public enum ErrorCode
{
    Success = 0,
    ReconnectFail = 54
}
