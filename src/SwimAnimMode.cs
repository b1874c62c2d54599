/// <summary>
/// Fish table swinmmType: Line and Round pick points in a move area, Patrol follows cruise points.
/// </summary>
public enum SwimAnimMode
{
    Line = 1,
    Round = 2,
    Patrol = 3,
}
