/// <summary>
/// Lottery type ids of activities that draw without a turntable request.
/// </summary>
public enum ActivityType
{
    Share = 5,
}
