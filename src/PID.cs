/// <summary>
/// Lottery command numbers, the same as the literals the other lottery callers send.
/// </summary>
public enum PID
{
    // ReqLotteryDraw
    PID_DO_LOTTERY = 721,
    // ReqLotteryTurntable
    PID_GET_LOTTERY_INFO = 759
}
