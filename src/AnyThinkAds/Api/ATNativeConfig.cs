/*
 * Groups one ATNativeItemProperty for each part of a native ad layout: parent, app icon, main
 * image, title, description, ad logo and call-to-action button.
 */
using UnityEngine;
namespace AnyThinkAds.Api
{
    public class ATNativeConfig
    {
        public ATNativeItemProperty parentProperty;
        public ATNativeItemProperty appIconProperty;
        public ATNativeItemProperty mainImageProperty;
        public ATNativeItemProperty titleProperty;
        public ATNativeItemProperty descProperty;
        public ATNativeItemProperty adLogoProperty;
        public ATNativeItemProperty ctaButtonProperty;
    }
}
