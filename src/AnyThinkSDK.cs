/*
 * Drives the AnyThink ad SDK for one banner, one interstitial and one rewarded-video placement.
 * InitSDK sets up the SDK and starts loading the interstitial and the video, and DoUpdate,
 * forwarded from AdManager, retries video loading. Static flags and callback fields hold the
 * shared state: the listener classes below set the banner-loaded flag, clear the video loading
 * flag and fire the pending interstitial or reward callback. Show calls therefore depend on a load
 * that a listener has reported as successful. Pending callbacks are released either right away,
 * when nothing can be shown, or later from a listener.
 */
using AnyThinkAds.Api;
using AnyThinkAds.ThirdParty.MiniJSON;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class AnyThinkSDK
{
    public static bool P_IsPageLoaded = false;
    public static bool P_IsJILILoaded = false;

    private static readonly string app_id = "YOUR_ANYTHINK_APP_ID";
    private static readonly string app_key = "YOUR_ANYTHINK_APP_KEY";

    private static readonly string mBannerPlacementId_native_all = "";

    private static readonly string mInterstitalId_native_all = "YOUR_INTERSTITIAL_PLACEMENT_ID";

    private static readonly string mPlacementId_rewardvideo_all = "YOUR_REWARDED_VIDEO_PLACEMENT_ID";

    public static bool P_IsBannerLoaded = false;
    public static bool P_IsBannerShowing = false;

    public static System.Action InterAdsCallback = null;

    private static float ShowInterstitalAdTime = 0;

    public static string InterstitialRecordEAdsType = "NONE";

    private static BannerCallback bannerCallback;

    public static void InitSDK()
    {
        Debug.Log("[ATSDK]------------------------------AD SDK INIT");
        ATSDKAPI.setLogDebug(true);
        ATSDKAPI.getUserLocation(new GetLocationListener());
        ATSDKAPI.initSDK(app_id, app_key);

        // Both loads start at init so that an ad can be ready before the first show request.
        loadInterstitialAd(); 
        loadVideo();
    }

    public static void DoUpdate()
    {
        if (callbackListener != null)
        {
            // Retries only when no load is in flight, and only on frames whose count is a multiple
            // of 6000, which is about every 100 seconds at 60 frames per second. Before InitSDK
            // has created the listener, nothing happens.
            if (!callbackListener.loading && Time.frameCount % 6000 == 0)
            {
                loadVideo();
            }
        }
    }

    //Banner
    public static void loadBannerAd()
    {
        // The listener is created and registered once, then reused by later loads.
        if (bannerCallback == null)
        {
            bannerCallback = new BannerCallback();
            ATBannerAd.Instance.setListener(bannerCallback);
        }

        var loadingExtra = new Dictionary<string, object>();
        // The requested size is the full screen width by 250, with the final flag true. The same
        // width is passed again as the inline adaptive width, together with the current
        // orientation.
        var size = new ATSize(Screen.width, 250, true);
        loadingExtra.Add(ATBannerAdLoadingExtra.kATBannerAdLoadingExtraBannerAdSizeStruct, size);
        loadingExtra.Add(ATBannerAdLoadingExtra.kATBannerAdLoadingExtraInlineAdaptiveWidth, size.width);
        loadingExtra.Add(ATBannerAdLoadingExtra.kATBannerAdLoadingExtraInlineAdaptiveOrientation,
            ATBannerAdLoadingExtra.kATBannerAdLoadingExtraInlineAdaptiveOrientationCurrent);
        ATBannerAd.Instance.loadBannerAd(mBannerPlacementId_native_all, loadingExtra);
    }

    public static void ShowBannerAd()
    {
        // Does nothing until BannerCallback has reported a load, and does not show twice in a row.
        // HideBannerAd clears the showing flag, so the next call shows again.
        if (!P_IsBannerLoaded || P_IsBannerShowing)
            return;
        P_IsBannerShowing = true;
        ATBannerAd.Instance.showBannerAd(mBannerPlacementId_native_all, ATBannerAdLoadingExtra.kATBannerAdShowingPisitionBottom);
    }

    public static void HideBannerAd()
    {
        P_IsBannerShowing = false;
        ATBannerAd.Instance.hideBannerAd(mBannerPlacementId_native_all);
    }

    public static bool IsInterstitalLoading()
    {
        // checkAdStatus returns a JSON object. An empty result counts as not loading; otherwise
        // its isLoading boolean is returned.
        string text = ATInterstitialAd.Instance.checkAdStatus(mInterstitalId_native_all);
        if(string.IsNullOrEmpty(text))
        {
            return false;
        }
        return (bool)(Json.Deserialize(text) as Dictionary<string, object>)["isLoading"];
    }

    /// <summary>
    /// Same status check as IsInterstitalLoading, but it reads isReady instead.
    /// </summary>
    public static bool IsInterstitalReady()
    {
        string text = ATInterstitialAd.Instance.checkAdStatus(mInterstitalId_native_all);
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        return (bool)(Json.Deserialize(text) as Dictionary<string, object>)["isReady"];
    }

    //插屏

    private static InterstitalCallback interstitalCallback;
    // Method to load the interstitial ad

    public static void loadInterstitialAd()
    {
        // Skips a second request while one is still loading.
        if (IsInterstitalLoading() )
        {
            return;
        }
        if (interstitalCallback == null)
        {
            interstitalCallback = new InterstitalCallback();
            ATInterstitialAd.Instance.setListener(interstitalCallback);
        }
        Dictionary<string, string> extra = new Dictionary<string, string>();
        extra.Add("UseRewardedVideoAsInterstitial", "0");
        ATInterstitialAd.Instance.loadInterstitialAd(mInterstitalId_native_all, extra);
    }
    public static void EndInterstitalAd()
    {
        // The field is cleared before the call. A callback that starts another interstitial
        // therefore keeps its new callback, and a second close or failed-show event finds nothing
        // to run.
        if (InterAdsCallback != null)
        {
            var cb = InterAdsCallback;
            InterAdsCallback = null;
            cb();
        }
    }

    public static void ShowInterstitalAd(string eAdsType)
    {
        // Shows at most once per 30 seconds of Time.time. The stamp starts at 0, so requests in
        // the first 30 seconds are refused; a request at 40 passes and blocks the next one until
        // after 70. A refusal releases the callback at once, so the refused caller does not wait.
        if (Time.time > ShowInterstitalAdTime + 30)
        {
            ShowInterstitalAdTime = Time.time;
        }
        else
        {
            EndInterstitalAd();
            return;
        }

        // The 30-second stamp is already set by this point, so an attempt that fails because no ad
        // is ready still starts a new window.
        if (!IsInterstitalReady()) 
        {
            EndInterstitalAd();
            return ;
        }
        // The callback stays pending until InterstitalCallback reports a close or a failed show.
        InterstitialRecordEAdsType = eAdsType;
        ATInterstitialAd.Instance.showInterstitialAd(mInterstitalId_native_all);
    }

    //激励视频
    public static RewardCallback callbackListener;

    // Prepare video ad loaded when the game is initialized in advance, so that when user needs it,
    // you can show directly
    public static void loadVideo()
    {
        // The listener is created once, and its loading flag is the only guard against overlapping
        // video loads.
        if (callbackListener == null)
        {
            callbackListener = new RewardCallback();
            Debug.Log("[ATSDK]Developer init video....placementId:" + mPlacementId_rewardvideo_all);
            ATRewardedVideo.Instance.setListener(callbackListener);
        }
        if (callbackListener.loading)
        {
            return;
        }
        Dictionary<string, string> extra = new Dictionary<string, string>();
        // Set before the request. Only RewardCallback clears it, when the load succeeds or fails;
        // until then loadVideo and DoUpdate do nothing.
        callbackListener.loading = true;
        ATRewardedVideo.Instance.loadVideoAd(mPlacementId_rewardvideo_all, extra);

        AnalyticsUtil.AnyThinkADK("DoLoadRewardAds");
    }

    public static bool hasVideo()
    {
        return ATRewardedVideo.Instance.hasAdReady(mPlacementId_rewardvideo_all);
    }

    public static System.Action rewardCallback = null;

    public static string rewardAdstype = null;

    public static void showVideo(System.Action callback, string eAdsType)
    {
        // Stored before the readiness check. RewardCallback.onReward runs it and clears it when
        // the reward is granted.
        rewardCallback = callback;
        Debug.Log("[ATSDK]Developer show video....");
        if (!hasVideo())
        {
            Debug.Log("视频未加载");
            // With no ready video, the callback runs at once, so the caller is not left waiting.
            callback();
            return;
        }
        ATRewardedVideo.Instance.showAd(mPlacementId_rewardvideo_all);
        // Event 1 marks a show; RewardCallback sends 2 on a reward and 3 on a click.
        AdManager.SendAdEvent(1);
        AnalyticsUtil.AnyThinkADK("DoShowRewardAds", eAdsType);
        rewardAdstype = eAdsType;
    }
}

public class GetLocationListener : ATGetUserLocationListener
{
    //Callbakc to get the users' location,  this callback works slow, to get in time, please use ATSDKAPI.isEULTerritory() method to check if the user in EU territory
    public void didGetUserLocation(int location)
    {
        Debug.Log("[ATSDK]Developer callback didGetUserLocation(): " + location);
        // Asks for GDPR consent only when the user is in the EU and no GDPR level has been set
        // yet.
        if (location == ATSDKAPI.kATUserLocationInEU && ATSDKAPI.getGDPRLevel() == ATSDKAPI.UNKNOWN)
        {
            ATSDKAPI.showGDPRAuth();
        }
    }
}

public class InterstitalCallback : ATInterstitialAdListener
{
    public void onInterstitialAdClick(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdClick :" + placementId);
    }

    public void onInterstitialAdClose(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdClose :" + placementId);
        // Releases the callback passed to AdManager.ShowInterstitalAd.
        AnyThinkSDK.EndInterstitalAd();
    }
    
    //----------------------------以下暂时不需要-----------------------------

    public void onInterstitialAdEndPlayingVideo(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdEndPlayingVideo :" + placementId);

    }

    public void onInterstitialAdFailedToPlayVideo(string placementId, string code, string message)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdFailedToPlayVideo :" + placementId + "--code:" + code + "--msg:" + message);
    }

    public void onInterstitialAdLoad(string placementId)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdLoad :" + placementId);
    }

    public void onInterstitialAdLoadFail(string placementId, string code, string message)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdLoadFail :" + placementId + "--code:" + code + "--msg:" + message);
    }

    public void onInterstitialAdShow(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdShow :" + placementId);
    }

    public void onInterstitialAdStartPlayingVideo(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdStartPlayingVideo :" + placementId);
    }

    public void onInterstitialAdFailedToShow(string placementId)
    {
        Debug.Log("[ATSDK]Developer callback onInterstitialAdFailedToShow :" + placementId);
        // Needed despite the heading above: a failed show releases the caller's pending callback,
        // as closing does.
        AnyThinkSDK.EndInterstitalAd();
    }
}

public class BannerCallback : ATBannerAdListener
{
    public void onBannerAdLoad(string placementId)
    {
        Debug.Log("[ATSDK]Developer callback onBannerAdLoad :" + placementId);
        // ShowBannerAd shows only after this is set.
        AnyThinkSDK.P_IsBannerLoaded = true;
    }

    public void onBannerAdLoadFail(string placementId, string code, string message)
    {
        // On failure the loaded flag is left as it was, so ShowBannerAd stays a no-op until some
        // load has succeeded.
        Debug.Log("[ATSDK]Developer callback onBannerAdLoadFail :" + placementId + "--code:" + code + "--msg:" + message);
    }
}

//激励
public class RewardCallback : ATRewardedVideoListener
{
    /// <summary>
    /// True while a load requested by AnyThinkSDK.loadVideo is in flight.
    /// </summary>
    public bool loading = false;

    public void onRewardedVideoAdLoaded(string placementId)
    {
        Debug.Log("[ATSDK]Developer onRewardedVideoAdLoaded------");
        // Clearing the flag on both load and failure lets loadVideo and DoUpdate request again.
        loading = false;
        AnalyticsUtil.AnyThinkADK("OnLoadedRewardAds");
    }

    public void onRewardedVideoAdLoadFail(string placementId, string code, string message)
    {
        Debug.Log("[ATSDK]Developer onRewardedVideoAdLoadFail------:code" + code + "--message:" + message);
        loading = false;
        AnalyticsUtil.AnyThinkADK("OnLoadFailRewardAds");
    }

    public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer onRewardedVideoAdPlayStart------");
    }

    public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo)
    {
        Debug.Log("[ATSDK]Developer onRewardedVideoAdPlayEnd------");
    }

    public void onRewardedVideoAdPlayFail(string placementId, string code, string message)
    {
        Debug.Log("[ATSDK]Developer onRewardedVideoAdPlayFail------code:" + code + "---message:" + message);
    }

    public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo)
    {
        // Closing does not release the reward callback; only onReward does, whatever isReward
        // says.
        Debug.Log("[ATSDK]Developer onRewardedVideoAdPlayClosed------isReward:" + isReward.ToString());
    }

    public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo)
    {
        AdManager.SendAdEvent(3);
        Debug.Log("[ATSDK]Developer onRewardVideoAdPlayClicked------");
        AnalyticsUtil.AnyThinkADK("OnClickRewardAds", AnyThinkSDK.rewardAdstype);
    }

    public void onReward(string placementId, ATCallbackInfo callbackInfo)
    {
        AdManager.SendAdEvent(2);
        Debug.Log("[ATSDK]Developer onReward------");
        AnalyticsUtil.AnyThinkADK("OnRewardRewardAds", AnyThinkSDK.rewardAdstype);
        // Runs the pending callback once and clears it, so a repeated reward event does not call
        // it twice.
        if (AnyThinkSDK.rewardCallback != null)
        {
            AnyThinkSDK.rewardCallback();
            AnyThinkSDK.rewardCallback = null;
        }
    }
}
