/// <summary>
/// Fish group kinds, the fish group table's fishType, by the names the code gives them: Normal 0, Electric 2 (the
/// electric mother fish), Evolute 3 (a target fish), King 4 (the kind an ad can bring back), Boss 5, Big 6, Folk 7,
/// KingCrab 8. Kind 1, the energy fish that FishCreateManager spawns once half the energy is spent, is named nowhere.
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
