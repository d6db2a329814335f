// Stand-in for the AnyThink ad SDK (an ad service, not rebuilt): no ads are fetched or shown. A load is
// answered on the engine's next frame with the listener's loaded callback and makes that placement
// ready; a show of a ready placement uses the ad up and runs the listener's show events on the next
// frame (for a rewarded video also its reward and close events).
using System.Collections.Generic;
using UnityEngine;

namespace AnyThinkAds.Api
{
    public class ATCallbackInfo { }

    public interface ATGetUserLocationListener
    {
        void didGetUserLocation(int location);
    }

    public interface ATBannerAdListener
    {
        void onBannerAdLoad(string placementId);
        void onBannerAdLoadFail(string placementId, string code, string message);
    }

    public interface ATInterstitialAdListener
    {
        void onInterstitialAdClick(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdClose(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdEndPlayingVideo(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdFailedToPlayVideo(string placementId, string code, string message);
        void onInterstitialAdLoad(string placementId);
        void onInterstitialAdLoadFail(string placementId, string code, string message);
        void onInterstitialAdShow(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdStartPlayingVideo(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdFailedToShow(string placementId);
    }

    public interface ATRewardedVideoListener
    {
        void onRewardedVideoAdLoaded(string placementId);
        void onRewardedVideoAdLoadFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onReward(string placementId, ATCallbackInfo callbackInfo);
    }

    public class ATSDKAPI
    {
        public const int kATUserLocationInEU = 1;
        public const int kATUserLocationOutOfEU = 2;
        public const int UNKNOWN = 2;

        /// <summary>
        /// The flag is ignored, while the AnyThink SDK turns its own debug logging on or off with
        /// it.
        /// </summary>
        public static void setLogDebug(bool debug) { }

        public static void initSDK(string appId, string appKey) => Debug.Log("[AT stand-in] initSDK " + appId);

        /// <summary>This device is outside the EU; the answer comes on the next frame.</summary>
        public static void getUserLocation(ATGetUserLocationListener listener) =>
            EngineHost.NextFrame(() => listener.didGetUserLocation(kATUserLocationOutOfEU));

        /// <summary>No consent has been given on this device.</summary>
        public static int getGDPRLevel() => UNKNOWN;

        /// <summary>
        /// Only writes a log line: no consent page appears, and nothing changes what getGDPRLevel
        /// returns afterwards.
        /// </summary>
        public static void showGDPRAuth() => Debug.Log("[AT stand-in] showGDPRAuth");
    }

    public class ATSize
    {
        public int width, height;
        public ATSize(int width, int height, bool usesPixel) { this.width = width; this.height = height; }
    }

    /// <summary>Option key names; each value equals its field name.</summary>
    public class ATBannerAdLoadingExtra
    {
        public static readonly string kATBannerAdLoadingExtraBannerAdSizeStruct = "kATBannerAdLoadingExtraBannerAdSizeStruct";
        public static readonly string kATBannerAdLoadingExtraInlineAdaptiveWidth = "kATBannerAdLoadingExtraInlineAdaptiveWidth";
        public static readonly string kATBannerAdLoadingExtraInlineAdaptiveOrientation = "kATBannerAdLoadingExtraInlineAdaptiveOrientation";
        public static readonly string kATBannerAdLoadingExtraInlineAdaptiveOrientationCurrent = "kATBannerAdLoadingExtraInlineAdaptiveOrientationCurrent";
        public static readonly string kATBannerAdShowingPisitionBottom = "kATBannerAdShowingPisitionBottom";
    }

    /// <summary>Load state of each placement of one ad format.</summary>
    public abstract class ATAdFormat<TListener>
    {
        protected TListener listener;
        protected readonly HashSet<string> loading = new HashSet<string>();
        protected readonly HashSet<string> ready = new HashSet<string>();
        public int shows;

        public void setListener(TListener listener) => this.listener = listener;

        protected void Load(string placementId, System.Action<TListener> loaded)
        {
            loading.Add(placementId);
            EngineHost.NextFrame(() =>
            {
                loading.Remove(placementId);
                ready.Add(placementId);
                loaded(listener);
            });
        }

        protected void Show(string placementId, System.Action<TListener> events)
        {
            if (!ready.Remove(placementId))
                return;
            shows++;
            EngineHost.NextFrame(() => events(listener));
        }
    }

    public class ATBannerAd : ATAdFormat<ATBannerAdListener>
    {
        public static readonly ATBannerAd Instance = new ATBannerAd();
        public bool showing;

        /// <summary>
        /// The extra options are ignored, including any banner size given under
        /// kATBannerAdLoadingExtraBannerAdSizeStruct, and the load never fails.
        /// </summary>
        public void loadBannerAd(string placementId, Dictionary<string, object> extra) => Load(placementId, l => l.onBannerAdLoad(placementId));

        /// <summary>A loaded banner stays loaded while it shows and after it is hidden.</summary>
        public void showBannerAd(string placementId, string position)
        {
            if (ready.Contains(placementId))
            {
                shows++;
                showing = true;
            }
        }

        /// <summary>
        /// The placement argument is ignored. One showing flag serves every banner placement, so
        /// hiding any placement clears it, while the SDK hides only that placement's banner.
        /// </summary>
        public void hideBannerAd(string placementId) => showing = false;
    }

    public class ATInterstitialAd : ATAdFormat<ATInterstitialAdListener>
    {
        public static readonly ATInterstitialAd Instance = new ATInterstitialAd();

        public void loadInterstitialAd(string placementId, Dictionary<string, string> extra) => Load(placementId, l => l.onInterstitialAdLoad(placementId));

        public string checkAdStatus(string placementId) =>
            "{\"isLoading\":" + (loading.Contains(placementId) ? "true" : "false") + ",\"isReady\":" + (ready.Contains(placementId) ? "true" : "false") + "}";

        public void showInterstitialAd(string placementId) => Show(placementId, l =>
        {
            var info = new ATCallbackInfo();
            l.onInterstitialAdShow(placementId, info);
            l.onInterstitialAdClose(placementId, info);
        });
    }

    public class ATRewardedVideo : ATAdFormat<ATRewardedVideoListener>
    {
        public static readonly ATRewardedVideo Instance = new ATRewardedVideo();

        public void loadVideoAd(string placementId, Dictionary<string, string> extra) => Load(placementId, l => l.onRewardedVideoAdLoaded(placementId));

        public bool hasAdReady(string placementId) => ready.Contains(placementId);

        public void showAd(string placementId) => Show(placementId, l =>
        {
            var info = new ATCallbackInfo();
            l.onRewardedVideoAdPlayStart(placementId, info);
            l.onRewardedVideoAdPlayEnd(placementId, info);
            l.onReward(placementId, info);
            l.onRewardedVideoAdPlayClosed(placementId, true, info);
        });
    }
}

namespace AnyThinkAds.ThirdParty.MiniJSON
{
    /// <summary>JSON text to Dictionary&lt;string, object&gt;, List&lt;object&gt;, string, long, double and bool, parsed by System.Text.Json.</summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            try
            {
                return Convert(System.Text.Json.JsonDocument.Parse(json).RootElement);
            }
            catch (System.Text.Json.JsonException)
            {
                return null;
            }
        }

        static object Convert(System.Text.Json.JsonElement e)
        {
            switch (e.ValueKind)
            {
                case System.Text.Json.JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (var p in e.EnumerateObject())
                        dict[p.Name] = Convert(p.Value);
                    return dict;
                case System.Text.Json.JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (var item in e.EnumerateArray())
                        list.Add(Convert(item));
                    return list;
                case System.Text.Json.JsonValueKind.String:
                    return e.GetString();
                case System.Text.Json.JsonValueKind.Number:
                    return e.TryGetInt64(out var l) ? l : (object)e.GetDouble();
                case System.Text.Json.JsonValueKind.True:
                    return true;
                case System.Text.Json.JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
