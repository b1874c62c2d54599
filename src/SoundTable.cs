/// <summary>
/// Sound-table ids, grouped under ID.
/// </summary>
public class SoundTable
{
    public enum ID
    {
        Lottery_Reward = 200,
        Lottery_Choose = 210,
    }
}
