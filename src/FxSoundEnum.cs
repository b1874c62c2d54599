namespace Framework.Logic.SoundPlay
{
    /// <summary>
    /// Sound-table ids of the effect sounds that callers name, cast to int for GetSoundData and
    /// Button.AddListener.
    /// </summary>
    public enum FxSoundEnum
    {
        BUTTON_CLICK = 7,
        ERROR = 34,
        RSEARCH = 37,
        SEARCHING = 38,
        SEARCH = 39,
        SEARCH_FINISH = 40,
    }
}
