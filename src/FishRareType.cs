/// <summary>
/// Fish table type: normal fish (type 0, the crawlers that FishManager.GetLayer puts on the ten crawl layers) keep
/// to their layer's depth band of the move area, others use its whole depth.
/// </summary>
public enum FishRareType
{
    Normal = 0,
}
