/// <summary>
/// Lottery type ids of activities that draw without a turntable request. Share is the wheel that
/// LuckyWheelUI draws from config 34 (the shop's wheel, type 1, from config 33).
/// </summary>
public enum ActivityType
{
    Share = 2,
}
