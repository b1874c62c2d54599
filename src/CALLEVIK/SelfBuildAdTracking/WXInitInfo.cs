/*
 * Holds three string fields, ndid, udid and succee, with no behaviour.
 */
namespace CALLEVIK.SelfBuildAdTracking
{
    public class WXInitInfo
    {
        public string ndid;
        public string udid;
        public string succee;
    }
}
