/*
 * Wraps an ATNativeConfig for native rendering and keeps the inherited adView field in step with
 * it; a null config given to the constructor is replaced by a default one.
 */
using AnyThinkAds.Common;

namespace AnyThinkAds.Api
{
    public class ATNativeAdView : ATBaseAdView
    {
        private ATNativeConfig mConfig;

        public ATNativeAdView(ATNativeConfig config)
        {
            ATManager.Log("ATNativeAdView.ATNativeAdView()");
            this.mConfig = config;
            if (config == null)
                this.mConfig = new ATNativeConfig();
            adView = this.mConfig.getAdView();
        }

        public string toJSON()
        {
            return config.ToJSON();
        }

        public ATNativeConfig config
        {
            get
            {
                return mConfig;
            }

            set
            {
                // adView is derived again here so it never lags a replaced config.
                mConfig = value;
                adView = this.mConfig.getAdView();
            }
        }
    }
}
