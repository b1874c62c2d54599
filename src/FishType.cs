/// <summary>
/// Fish group kinds, as in the fish group table's fishType: 0 a normal fish, 1 the energy fish
/// that FishCreateManager spawns only once half the energy is spent, 2 the electric mother fish,
/// 3 a target fish, 4 the fish that an ad can bring back.
/// </summary>
public enum FishType
{
    Normal = 0,
    Electric = 2,
    Evolute = 3,
    King = 4,
    Boss = 5,
    Big = 6,
    Folk = 7,
    KingCrab = 8,
}
