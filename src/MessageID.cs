/// <summary>
/// Command numbers passed as a short without a cast.
/// </summary>
public static class MessageID
{
    // ReqFinishGuide, in the player block after login (501) and bind (503)
    public const short ReqFinishGuideMsgHeader = 505;
}
