/// <summary>
/// Hall ids of the aquarium scenes known by name: the front door is the first hall.
/// </summary>
public enum scene_name
{
    D3SceneDoor = 1,
}
