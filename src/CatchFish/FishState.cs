namespace CatchFish
{
    /// <summary>
    /// Buff types that change a fish's state, as in the buff table's type field; the shared ones
    /// take their ids from FishBuffType.
    /// </summary>
    public enum FishState
    {
        Angry = FishBuffType.Angry,
        Confusion = FishBuffType.Confusion,
        RunAway = FishBuffType.RunAway,
        EatFish = 7,
        Leave = 8,
        PenMo = FishBuffType.PenMo,
        DianDan = FishBuffType.DianDan,
        YuEr = FishBuffType.YuEr,
        YuEMove = 19,
    }
}
