// Stand-in for the AnyThink SDK's AnyThinkAds.Api.ATCallbackInfo: what an ad network reports about a shown ad.
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    public class ATCallbackInfo
    {
        public string network_placement_id;

        public Dictionary<string, object> toDictionary()
        {
            return new Dictionary<string, object> { { "network_placement_id", network_placement_id } };
        }
    }
}
