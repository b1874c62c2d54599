/// <summary>
/// Command numbers (the `cmd` header) that MessageSender names. Requests run in odd steps per
/// feature: 5xx player account, 6xx exhibitions, 7xx the rest. The four 8xx names have no message
/// in Request.proto and are sent by no caller.
/// </summary>
public enum MSGCMD
{
    LogoutResponse = 507,

    BoxOpenResponse = 801,
    EnterSpaceResponse = 803,
    GetTwatterListResponse = 805,
    StigmataListResponse = 807
}
