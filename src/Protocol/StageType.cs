namespace Protocol
{
    /// <summary>
    /// Catch-fish stage types, as in the stage table's stageType (1 gold, 2 fish gold, 3 diamond
    /// event stages).
    /// </summary>
    public enum StageType
    {
        ST_CatchGold = 1,
        ST_CatchFishGold = 2,
        ST_CatchZuanshi = 3
    }
}
