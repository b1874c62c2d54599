/// <summary>
/// Shared ids. EffectSoundType holds sound-table ids for Button.AddListener.
/// </summary>
public class Define
{
    public class EffectSoundType
    {
        public const int button7 = 7;
    }
}
