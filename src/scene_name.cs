/// <summary>
/// Hall ids of the aquarium scenes known by name: the front door is hall 1002 (as AdBus and the walkers name it).
/// </summary>
public enum scene_name
{
    D3SceneDoor = 1002,
}
