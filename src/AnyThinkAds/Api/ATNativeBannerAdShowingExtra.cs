/*
 * Defines twelve read-only key strings, each equal to its own field name. Going by the field
 * names, they are banner-wide settings plus color and font keys for the call-to-action button,
 * title, body text and advertiser text.
 */
namespace AnyThinkAds.Api
{
    public class ATNativeBannerAdShowingExtra
    {
        /// <summary>
        /// These are static readonly, so each is a field read at run time rather than a
        /// compile-time constant.
        /// </summary>
        public static readonly string kATNativeBannerAdShowingExtraBackgroundColor = "kATNativeBannerAdShowingExtraBackgroundColor";
        public static readonly string kATNativeBannerAdShowingExtraAutorefreshInterval = "kATNativeBannerAdShowingExtraAutorefreshInterval";
        public static readonly string kATNativeBannerAdShowingExtraHideCloseButtonFlag = "kATNativeBannerAdShowingExtraHideCloseButtonFlag";

        public static readonly string kATNativeBannerAdShowingExtraCTAButtonBackgroundColor = "kATNativeBannerAdShowingExtraCTAButtonBackgroundColor";
        public static readonly string kATNativeBannerAdShowingExtraCTATextColor = "kATNativeBannerAdShowingExtraCTATextColor";
        public static readonly string kATNativeBannerAdShowingExtraCTATextFont = "kATNativeBannerAdShowingExtraCTATextFont";
        public static readonly string kATNativeBannerAdShowingExtraTitleColor = "kATNativeBannerAdShowingExtraTitleColor";
        public static readonly string kATNativeBannerAdShowingExtraTitleFont = "kATNativeBannerAdShowingExtraTitleFont";
        public static readonly string kATNativeBannerAdShowingExtraTextColor = "kATNativeBannerAdShowingExtraTextColor";
        public static readonly string kATNativeBannerAdShowingExtraTextFont = "kATNativeBannerAdShowingExtraTextFont";
        public static readonly string kATNativeBannerAdShowingExtraAdvertiserTextFont = "kATNativeBannerAdShowingExtraAdvertiserTextFont";
        public static readonly string kATNativeBannerAdShowingExtraAdvertiserTextColor = "kATNativeBannerAdShowingExtraAdvertiserTextColor";

    }
}
