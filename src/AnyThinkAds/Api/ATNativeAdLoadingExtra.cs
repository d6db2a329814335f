/*
 * Holds key strings for native ad loading extras; each constant's value is identical to its own
 * field name.
 */
namespace AnyThinkAds.Api
{
    public class ATNativeAdLoadingExtra
    {
        public static readonly string kATNativeAdLoadingExtraNativeAdSizeStruct = "kATNativeAdLoadingExtraNativeAdSizeStruct";
        public static readonly string kATNativeAdLoadingExtraNativeAdSize = "kATNativeAdLoadingExtraNativeAdSize";
        public static readonly string kATNativeAdSizeUsesPixelFlagKey = "kATNativeAdSizeUsesPixelFlagKey";
    }
}
