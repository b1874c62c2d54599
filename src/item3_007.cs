/// <summary>
/// Item ids of decoration series 3: the sofa that fills an empty fish showcase.
/// </summary>
public enum item3_007
{
    Sofa = 3007,
}
