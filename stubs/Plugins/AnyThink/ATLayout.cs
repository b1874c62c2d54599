// Stand-in for the AnyThink SDK's AnyThinkAds.Api.ATRect and ATNativeItemProperty: layout of a banner or of a native ad's element.
namespace AnyThinkAds.Api
{
    public class ATRect
    {
    }

    public class ATNativeItemProperty
    {
    }
}
