/*
 * Wraps the ByteDance.Union ad SDK for interstitial, rewarded video and full-screen video ads
 * behind static load, ready-check and show methods. Each format keeps its state in static fields
 * that the listener classes below read and write. Load methods split a colon-separated code string
 * into ad-unit settings, mark their load listener as loading and hand it to the SDK; the SDK's
 * load callbacks clear that mark and set the matching ready flag. Show methods need that flag and
 * the SDK's isReady, record the caller's ad type, and pass an interaction listener to the SDK.
 * Interaction callbacks clear the ready flag, send JSON-like event text through
 * AdManager.SendAdEvent and, on close, run the stored Action once.
 */
using System;
using System.Collections.Generic;
using ByteDance.Union;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class GroMoreSDK
{
    private static readonly bool S_Dymanic_Load = true;

    
    public static Action InterAdsCallback = null;

    /// <summary>
    /// Shared load listener for interstitials. Its isLoading flag is what IsInterstitalLoading
    /// reads, so it is created once and reused for every later load.
    /// </summary>
    private static InterstitialAdCallback interstitalCallback;
    public static InterstitialAdInteractionCallback interstitialAdInteractionCallback;
    /// <summary>
    /// Set true by InterstitialAdCallback.OnInterstitialAdLoad and false by the interaction
    /// callback's show and dismiss. Both loading and showing gate on it.
    /// </summary>
    public static bool interstitialAdLoadSuccess = false;
    private static float ShowInterstitalAdTime = 0;
    /// <summary>
    /// Ad type of the last interstitial show. InterstitialAdInteractionCallback.OnAdShow copies it
    /// into the event text, so it has to be set before the show call.
    /// </summary>
    public static string InterstitialRecordEAdsType = "NONE";

    
    
    /// <summary>
    /// Android ad manager, fetched lazily from ABUAdSDK.GetAdManager by both TTVideoOption helpers
    /// and then cached for later calls.
    /// </summary>
    private static AndroidJavaObject mAdManager;

    /// <summary>
    /// Ready flag for rewarded video. RewardVideoAdListener sets it; showVideo clears it right
    /// after showing, and so do the reward listener's show, close and complete callbacks.
    /// </summary>
    public static bool rewardVideoAdLoadSuccess = false;
    public static RewardAdInteractionListener rewardInteractionCallbacker;
    /// <summary>
    /// Load listener for rewarded video. RewardVideoAdListener sets this back to null once an ad
    /// loads, so the next loadVideo builds a fresh listener.
    /// </summary>
    public static RewardVideoAdListener rewardVideoCallbacker;
    /// <summary>
    /// Run once by RewardAdInteractionListener.OnAdClose and then cleared. showVideo clears it at
    /// once when no ad is ready.
    /// </summary>
    public static Action rewardCallback = null;
    /// <summary>
    /// Ad type recorded by showVideo and read by the reward listener for its event text and
    /// analytics calls.
    /// </summary>
    public static string rewardAdstype = null;

    /// <summary>
    /// Ready flag for full-screen video. FullVideoAdListener sets it; it is cleared after
    /// showFullScreenVideo and by the interaction listener's show, close and complete callbacks.
    /// </summary>
    public static bool fullScreenVideoAdLoadSuccess = false;
    public static FullScreenAdInteractionListener fullScreenInteractionCallbacker;
    /// <summary>
    /// Nothing in this class resets this listener to null, so it keeps the code it was first built
    /// with.
    /// </summary>
    public static FullVideoAdListener fullVideoCallbacker;
    /// <summary>
    /// Run once when the full-screen ad closes, then cleared.
    /// </summary>
    public static Action fullScreenCallback = null;
    public static string fullScreenAdstype = null;



    //SDK接口
    ////////////////////初始化
    public static void InitSDK()
    {
        // Only logs. No SDK setup happens here.
        MakeToast("[GroMoreSDK ]------------------------------AD SDK INIT");
    }


    public static void MakeToast(String info)
    {
        // Writes to the Unity log only; nothing is shown on screen.
        Debug.Log(info);
    }

    ////////////////////插屏
    public static bool IsInterstitalLoading(string code = null)
    {
        // Counts as loading only while the shared load listener exists and has isLoading set. The
        // code argument is not used.
        return interstitalCallback != null && interstitalCallback.isLoading;
    }

    public static bool IsInterstitalReady(string code = null)
    {
        // Reads the static flag only. ShowInterstitalAd also checks ABUInterstitialAd.isReady.
        return interstitialAdLoadSuccess;
    }
    
    
    public static void loadInterstitialAd(string code = null)
    {
        Debug.Log("<Unity Log>...InterstitialAd load");
        // Skips a request while one is in flight or an ad is already waiting, so at most one
        // interstitial load runs at a time.
        if (IsInterstitalLoading(code) || IsInterstitalReady(code))
        {
            MakeToast("loadInterstitialAd    retrun ," + code);
            return;
        }
        
        if (null == interstitalCallback)
        {
            interstitalCallback = new InterstitialAdCallback();
        }
        // code must hold at least two colon-separated parts: the ad unit id and an express flag.
        // For example, "unitA:1" gives SetCodeId("unitA") with the flag true, and "unitA:0" gives
        // false. With no colon, arr[1] throws IndexOutOfRangeException.
        String[] arr = code.Split(':');
        bool useExpress2VideoIfCanForGDT = arr[1] != null && arr[1] == "1" ? true : false;
        // Set before the SDK call so a repeated load returns early. OnError or
        // OnInterstitialAdLoad clears it.
        interstitalCallback.isLoading = true;
        ABUInterstitialAd.LoadInterstitialAd(new ABUAdUnit.Builder()
            .SetCodeId(arr[0])
            .SetImageAcceptedSize(414, 300)
            .SetExpressIfCan(true)
            .SetTTVideoOption(getFullVideoOrFeedTTVideoOption(useExpress2VideoIfCanForGDT, false))
            .SetUseExpress2IfCanForGDT(useExpress2VideoIfCanForGDT)
            .Build(), interstitalCallback);
    }


    public static void EndInterstitalAd()
    {
    }

    public static void ShowInterstitalAd(string eAdsType, string code = null)
    {
        Debug.Log("<Unity Log>...InterstitialAd show");
        // Created once with the full code string and then reused, so later shows keep the first
        // code. OnAdDismiss reloads with that code, so it has to keep the "id:flag" form.
        if (interstitialAdInteractionCallback == null)
        {
            interstitialAdInteractionCallback = new InterstitialAdInteractionCallback(code);
        }

        // Both the local flag and the SDK's own readiness must hold before a show.
        if (!IsInterstitalReady(code) || !ABUInterstitialAd.isReady())
        {
            MakeToast("ShowInterstitalAd not ready, retrun ," + code);
            Debug.Log("<Unity Log>...InterstitialAd show error,广告未加载");
            return;
        }
        
        // Stored before showing because OnAdShow reads it to build the event text.
        InterstitialRecordEAdsType = eAdsType;
        ABUInterstitialAd.ShowInteractionAd(interstitialAdInteractionCallback);
    }

    //激励视频部分

    private static AndroidJavaObject getRewardVideoTTVideoOption()
    {
        // Lazy cache, shared with getFullVideoOrFeedTTVideoOption.
        if (mAdManager == null)
        {
            mAdManager = ABUAdSDK.GetAdManager();
        }

        // AndroidJavaObject.Call invokes the named Java method on the manager, so this works only
        // on Android.
        return mAdManager.Call<AndroidJavaObject>("getRewardTTVideoOption");
    }

    private static AndroidJavaObject getFullVideoOrFeedTTVideoOption(bool useExpress2IfCanForGDT, bool muted)
    {
        if (mAdManager == null)
        {
            mAdManager = ABUAdSDK.GetAdManager();
        }

        // Passes the express flag and the mute flag to the Java getTTVideoOption method, in that
        // order.
        return mAdManager.Call<AndroidJavaObject>("getTTVideoOption", useExpress2IfCanForGDT, muted);
    }

    public static void loadVideo(String code = null)
    {
        Debug.Log("<Unity Log>...RewardVideoAd load");
        if (null == rewardVideoCallbacker)
        {
            // The listener keeps only the ad unit id, which is the first colon part. It is created
            // before the loading check because that check reads its flag.
            rewardVideoCallbacker = new RewardVideoAdListener(code.Split(':')[0]);
        }

        // Returns early while a load is pending or an ad is already ready. OnError only clears
        // loading, so a failed load can be tried again.
        if (rewardVideoCallbacker.loading)
        {
            return;
        }

        if (rewardVideoAdLoadSuccess)
        {
            return;
        }

        rewardVideoCallbacker.loading = true;
        // code needs six colon parts: id, reward name, reward amount, user id, media extra and
        // express flag. For example, "unitA:coin:10:u1:ex:1" gives reward name coin, amount 10,
        // user u1, media extra ex and express rendering on. Fewer parts throw
        // IndexOutOfRangeException, and a non-numeric amount makes Int32.Parse throw
        // FormatException; both happen after loading has been set true.
        String[] arr = code.Split(':');
        String mediaExtra = "media_extra";
        if (arr[4] != null)
        {
            mediaExtra = arr[4];
        }

        bool useExpress2IfCanForGDT = false;
        if (arr[5] != null && arr[5] == "1")
        {
            useExpress2IfCanForGDT = true;
        }
        
        // Here the express flag sets only SetExpressIfCan. The video option comes from
        // getRewardVideoTTVideoOption, which takes no flags.
        ABUError error = ABURewardVideoAd.LoadRewardVideoAd(new ABUAdUnit.Builder()
            .SetCodeId(arr[0])
            .SetImageAcceptedSize(Screen.width, Screen.height) //这个参数设置即可，不影响模板广告的size    
            .SetRewardName(arr[1]) // 奖励的名称
            .SetRewardAmount(Int32.Parse(arr[2])) // 奖励的数量
            .SetUserID(arr[3]) // 用户id,必传参数
            .SetMediaExtra(mediaExtra) //附加参数，可选
            .SetExpressIfCan(useExpress2IfCanForGDT) //是否模板渲染
            .SetMutedIfCan(false) // 是否静音
            .SetTTVideoOption(getRewardVideoTTVideoOption())
            .Build()
            , rewardVideoCallbacker);

        // Analytics event logged for each load request that reaches the SDK.
        AnalyticsUtil.AnyThinkADK("DoLoadRewardAds");
    }

    public static Boolean hasVideo(String code = null)
    {
        return rewardVideoAdLoadSuccess;
    }

    public static void showVideo(Action callback,string eAdsType, String code = null)
    {
        Debug.Log("<Unity Log>...RewardVideoAd show");
        Debug.Log("<Unity Log>...showVideo start, code=" + code);
        if (rewardInteractionCallbacker == null)
        {
            // Built with the ad unit id from the first colon part. OnAdClose sets it back to null,
            // so each show after a close builds a new listener for the code then passed.
            rewardInteractionCallbacker = new RewardAdInteractionListener(code.Split(':')[0]);
        }

        // Stored before the readiness check and cleared again if no ad is ready, so the callback
        // fires only through OnAdClose after a real show.
        rewardCallback = callback;
        MakeToast("[ATSDK]    show video....");

        if (!hasVideo(code) || !ABURewardVideoAd.isReady())
        {
            MakeToast("视频未加载");
            Debug.Log("<Unity Log>...RewardVideoAd show error,视频未加载");
            rewardCallback = null;
            return;
        }
        AnalyticsUtil.AnyThinkADK("DoShowRewardAds", eAdsType);
        // Recorded before showing so that OnAdShow and the listener's analytics calls see this
        // show's type.
        rewardAdstype = eAdsType;
        Dictionary<string, object> showExtroInfo = new Dictionary<string, object>();
        // Passes the game-finish-rewards scene type to the SDK in the show extras dictionary.
        showExtroInfo.Add(ABUConstantHelper.ABUShowExtroInfoKeySceneType,ABURitSceneType.ABURitSceneType_game_finish_rewards);
        ABURewardVideoAd.ShowRewardVideoAdWithRitScene(rewardInteractionCallbacker,showExtroInfo);
        // Cleared right after the show request, so hasVideo returns false until a new load
        // completes.
        rewardVideoAdLoadSuccess = false;
    }

    /**
     * 全屏视频
     */

    public static void loadFullScreenVideo(String code = null)
    {
        Debug.Log("<Unity Log>...FullVideoAd load");
        if (null == fullVideoCallbacker)
        {
            // Stores only the first colon part. This listener is reused across loads.
            fullVideoCallbacker = new FullVideoAdListener(code.Split(':')[0]);
        }

        if (fullVideoCallbacker.loading)
        {
            return;
        }

        if (fullScreenVideoAdLoadSuccess)
        {
            return;
        }

        fullVideoCallbacker.loading = true;
        // Same six-part format as loadVideo. For example, "unitB:coin:5:u1:ex:0" gives amount 5
        // and express off. Here the express flag also feeds getFullVideoOrFeedTTVideoOption.
        string[] arr = code.Split(':');
        String mediaExtra = "media_extra";
        if (arr[4] != null)
        {
            mediaExtra = arr[4];
        }

        bool useExpress2IfCanForGDT = false;
        if (arr[5] != null && arr[5] == "1")
        {
            useExpress2IfCanForGDT = true;
        }

        ABUError error = ABUFullScreenVideoAd.LoadFullScreenVideoAd(new ABUAdUnit.Builder()
                .SetCodeId(arr[0])
                .SetImageAcceptedSize(Screen.width, Screen.height) //这个参数设置即可，不影响模板广告的size    
                .SetRewardName(arr[1]) // 奖励的名称
                .SetRewardAmount(Int32.Parse(arr[2])) // 奖励的数量
                .SetUserID(arr[3]) // 用户id,必传参数
                .SetMediaExtra(mediaExtra) //附加参数，可选
                .SetExpressIfCan(useExpress2IfCanForGDT) //是否模板渲染
                .SetMutedIfCan(false) // 是否静音
                .SetTTVideoOption(getFullVideoOrFeedTTVideoOption(useExpress2IfCanForGDT, false)) //支持视频模板，可以设置视频相关属性。
                .Build()
            , fullVideoCallbacker);

        // Logs the same analytics event name as rewarded video loads.
        AnalyticsUtil.AnyThinkADK("DoLoadRewardAds");
    }

    public static Boolean hasFullScreenAdVideo(String code = null)
    {
        return fullScreenVideoAdLoadSuccess;
    }

    public static void showFullScreenVideo(Action callback,string eAdsType, String code = null)
    {
        Debug.Log("<Unity Log>...FullVideoAd show");
        if (fullScreenInteractionCallbacker == null)
        {
            // Created once and kept, so its code comes from the first show.
            fullScreenInteractionCallbacker = new FullScreenAdInteractionListener(code.Split(':')[0]);
        }

        // Stored before the readiness check and cleared on failure, so it runs only from OnAdClose
        // after a real show.
        fullScreenCallback = callback;
        MakeToast("[ATSDK]    show fullscreen video....");

        if (!hasFullScreenAdVideo(code) || !ABUFullScreenVideoAd.isReady())
        {
            MakeToast("视频未加载");
            Debug.Log("<Unity Log>...FullVideoAd show error,视频未加载");
            fullScreenCallback = null;
            return;
        }

        // Uses the same analytics event name as rewarded video shows.
        AnalyticsUtil.AnyThinkADK("DoShowRewardAds", eAdsType);
        fullScreenAdstype = eAdsType;
        ABUFullScreenVideoAd.ShowFullVideoAd(fullScreenInteractionCallbacker);
        // Cleared after the show request, so hasFullScreenAdVideo is false until the next load
        // completes.
        fullScreenVideoAdLoadSuccess = false;
    }
}


/**
 * 插屏屏广告请求回调
 */
public sealed class InterstitialAdCallback : ABUInterstitialAdCallback
{
    /// <summary>
    /// Read by GroMoreSDK.IsInterstitalLoading. loadInterstitialAd sets it, and either result
    /// callback clears it.
    /// </summary>
    public bool isLoading;
    public InterstitialAdCallback() {
        isLoading = false;
    }

    public void OnError(int code, string message)
    {
        string showText = "OnError-- code : " + code + "--message : " + message;;
        Debug.LogError(showText);
        GroMoreSDK.MakeToast(showText);
        // Clears only isLoading and leaves the ready flag false, so the next loadInterstitialAd
        // call can try again.
        isLoading = false;
    }

    public void OnInterstitialAdLoad(object ad)
    {
        GroMoreSDK.MakeToast("OnInterstitialAdLoad");
        GroMoreSDK.interstitialAdLoadSuccess = true;
        isLoading = false;
    }
}


/**
 * 插屏广告展示回调
 */
public sealed class InterstitialAdInteractionCallback : ABUInterstitialAdInteractionCallback
{
    /// <summary>
    /// Full code string given to ShowInterstitalAd. It is reused to reload on dismiss.
    /// </summary>
    public String code ="";
    /// <summary>
    /// Event text built in OnAdShow and reused by click and dismiss. It stays "{}" until a show has
    /// happened.
    /// </summary>
    public string serJon = "{}";
    public InterstitialAdInteractionCallback() {
    }

    public InterstitialAdInteractionCallback(String codeStr) {
        code = codeStr;
    }
    
    public void OnAdClicked()
    {
        Debug.Log("<Unity Log>...InterstitialAd OnAdClick");
        GroMoreSDK.MakeToast("InterstitialAd click");
        GroMoreSDK.EndInterstitalAd();
        AdManager.SendAdEvent(13, serJon);
    }

    public void OnAdShow()
    {
        Debug.Log("<Unity Log>...InterstitialAd OnAdShow");
        GroMoreSDK.MakeToast("InterstitialAd OnAdShow");
        // Cleared on show so IsInterstitalReady is false while the ad is on screen.
        GroMoreSDK.interstitialAdLoadSuccess = false;

        String preEcpm = ABUInterstitialAd.GetPreEcpm();
        String ritId = ABUInterstitialAd.GetAdNetworkRitId();
        ABUAdnType adnType = ABUInterstitialAd.GetAdNetworkPlaformId();
        Debug.Log("<Unity Log>...Best InterstitialAd adnType:" + adnType + ", ecpm:" + preEcpm +
                  ", codeId:"+code+",  ritID:" + ritId);
        // For example, adnType X, ecpm 1.5, code "unitA:1", rit r1 and type Win give
        // {adnType:"X",ecpm:"1.5",codeId:"unitA:1",ritID:"r1",rewardAdstype:"Win"}.
        serJon = "{adnType:\"" + adnType + "\",ecpm:\"" + preEcpm + "\",codeId:\"" + code + "\",ritID:\"" +
                 ritId + "\",rewardAdstype:\"" + GroMoreSDK.InterstitialRecordEAdsType + "\"}";
        AdManager.SendAdEvent(11, serJon);
    }

    public void OnAdDismiss()
    {
        Debug.Log("<Unity Log>...InterstitialAd OnAdDismiss");
        GroMoreSDK.MakeToast("InterstitialAd OnAdDismiss");
        GroMoreSDK.interstitialAdLoadSuccess = false;
        AdManager.SendAdEvent(12, serJon);
        // Reloads after dismissal so the next interstitial is ready. The ready flag was cleared
        // just above; without that, loadInterstitialAd would return early.
        GroMoreSDK.loadInterstitialAd(code);
    }

    public void OnWaterfallRitFillFail(string fillFailMessageInfo){
        Debug.Log("<Unity Log>...fillFailMessageInfo:" + fillFailMessageInfo);
    }

    public void OnAdShowFailed(int errcode, string errorMsg){
        Debug.Log("<Unity Log>...OnAdShowFailed Errcode:" + errcode + ", errMsg:" + errorMsg);
    }
}


public sealed class FullVideoAdListener : ABUFullScreenVideoAdCallback
{
    /// <summary>
    /// Set by loadFullScreenVideo and cleared by each of the three callbacks below.
    /// </summary>
    public bool loading;
    public String code ="";
    public FullVideoAdListener(){}
    public FullVideoAdListener(String codeStr)
    {
        code = codeStr;
    }

    /// <summary>
    /// Only clears loading, so loadFullScreenVideo can be called again.
    /// </summary>
    public void OnError(int code, string message)
    {
        loading = false;
    }

    public void OnFullScreenVideoAdLoad(object ad)
    {
        loading = false;
        GroMoreSDK.fullScreenVideoAdLoadSuccess = true;
    }

    /// <summary>
    /// Both the load and the cached callbacks set the ready flag, so either one alone makes
    /// hasFullScreenAdVideo true.
    /// </summary>
    public void OnFullScreenVideoAdCached()
    {
        loading = false;
        GroMoreSDK.fullScreenVideoAdLoadSuccess = true;
    }
}


public sealed class FullScreenAdInteractionListener : ABUFullScreenVideoAdInteractionCallback
{
    /// <summary>
    /// Ad unit id, the first colon part of the code given at the first show.
    /// </summary>
    public String code;
    public string serJon = "{}";
    public FullScreenAdInteractionListener() {
    }

    public FullScreenAdInteractionListener(String codeStr) {
        code = codeStr;
    }

    public void OnViewRenderFail(int code, string message)
    {
        string showText = "code : " + code + "--message = " + message;
        Debug.Log("<Unity Log>FullScreenAdInteractionListener..." + showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnRewardVerifyFail()
    {
        GroMoreSDK.MakeToast("OnRewardVerifyFail");
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...OnRewardVerifyFail");
    }

    public void OnAdShow()
    {
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...expressRewardAd show");
        GroMoreSDK.MakeToast("expressRewardAd show");
        // Cleared on show so hasFullScreenAdVideo is false while the ad plays.
        GroMoreSDK.fullScreenVideoAdLoadSuccess = false;
        String preEcpm = ABUFullScreenVideoAd.GetPreEcpm();
        String ritId = ABUFullScreenVideoAd.GetAdNetworkRitId();
        ABUAdnType adnType = ABUFullScreenVideoAd.GetAdNetworkPlaformId();
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...Best RewardVideoAd adnType:" + adnType + ", ecpm:" + preEcpm +
                  ",codeId:"+code+",  ritID:" + ritId + ", rewardAdstype:" + GroMoreSDK.fullScreenAdstype);
        // Same layout as the reward listener's text; the rewardAdstype key holds
        // fullScreenAdstype.
        serJon = "{adnType:\"" + adnType + "\",ecpm:\"" + preEcpm + "\",codeId:\"" + code + "\",ritID:\"" + ritId + "\",rewardAdstype:\"" + GroMoreSDK.fullScreenAdstype + "\"}";
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...serJon====" + serJon);
        AdManager.SendAdEvent(21, serJon);
    }

    public void OnAdVideoBarClick()
    {
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...expressRewardAd bar click");
        GroMoreSDK.MakeToast("expressRewardAd bar click");
        AdManager.SendAdEvent(23, serJon);
        // Bar clicks and closes report under the same analytics names that rewarded video uses.
        AnalyticsUtil.AnyThinkADK("OnClickRewardAds", GroMoreSDK.fullScreenAdstype);
    }

    public void OnAdClose()
    {
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...expressRewardAd close");
        GroMoreSDK.MakeToast("expressRewardAd close");
        GroMoreSDK.fullScreenVideoAdLoadSuccess = false;
        AdManager.SendAdEvent(22, serJon);
        AnalyticsUtil.AnyThinkADK("OnRewardRewardAds", GroMoreSDK.fullScreenAdstype);
        // Invoked and then cleared, so the caller's action runs at most once per show.
        if (GroMoreSDK.fullScreenCallback != null)
        {
            GroMoreSDK.fullScreenCallback();
            GroMoreSDK.fullScreenCallback = null;
        }
    }

    public void OnVideoComplete()
    {
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...expressRewardAd complete");
        GroMoreSDK.MakeToast("expressRewardAd complete");
        // Clears the ready flag but does not run the stored callback; that happens only on close.
        GroMoreSDK.fullScreenVideoAdLoadSuccess = false;
    }

    public void OnVideoError(int errCode, string errMsg)
    {
        string showText = " < Unity Log >FullScreenAdInteractionListener ...play error code:" + errCode + ",errMsg:" + errMsg;
        Debug.LogError(showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnRewardVerify(Boolean rewardVerify)
    {
        string showText = "verify:" + rewardVerify;
        Debug.Log("<Unity Log>FullScreenAdInteractionListener..." + showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnSkippedVideo()
    {
        string showText = "expressrewardAd OnSkippedVideo for Android";
        Debug.Log("<Unity Log>FullScreenAdInteractionListener..." + showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnWaterfallRitFillFail(string fillFailMessageInfo){
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...fillFailMessageInfo:" + fillFailMessageInfo);
    }

    public void OnAdShowFailed(int errcode, string errorMsg){
        Debug.Log("<Unity Log>FullScreenAdInteractionListener...OnAdShowFailed Errcode:" + errcode + ", errMsg:" + errorMsg);
    }
}



public sealed class RewardVideoAdListener : ABURewardVideoAdCallback
{
    public bool loading;
    public String code ="";
    public RewardVideoAdListener()
    {
    }
    public RewardVideoAdListener(String codeStr)
    {
        code = codeStr;
    }

    /// <summary>
    /// Only clears loading. The listener stays referenced, so the next loadVideo reuses it and can
    /// retry.
    /// </summary>
    public void OnError(int code, string message)
    {
        loading = false;
    }

    public void OnRewardVideoAdLoad(object ad)
    {
        loading = false;
        GroMoreSDK.rewardVideoAdLoadSuccess = true;
        // Dropping the static reference makes the next loadVideo create a new listener for the
        // code then passed.
        GroMoreSDK.rewardVideoCallbacker = null;
    }

    public void OnRewardVideoAdCached()
    {
        loading = false;
        GroMoreSDK.rewardVideoAdLoadSuccess = true;
        GroMoreSDK.rewardVideoCallbacker = null;
    }
}

public sealed class RewardAdInteractionListener : ABURewardAdInteractionCallback
{
    public String code;
    public string serJon = "{}";
    public RewardAdInteractionListener() {
    }

    public RewardAdInteractionListener(String codeStr) {
        code = codeStr;
    }

    public void OnViewRenderFail(int code, string message)
    {
        string showText = "code : " + code + "--message = " + message;
        Debug.Log("<Unity Log>..." + showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnRewardVerifyFail()
    {
        GroMoreSDK.MakeToast("OnRewardVerifyFail");
        Debug.Log("<Unity Log>...OnRewardVerifyFail");
    }

    public void OnAdShow()
    {
        Debug.Log("<Unity Log>...expressRewardAd show");
        GroMoreSDK.MakeToast("expressRewardAd show");
        // Cleared on show so hasVideo is false while the ad plays.
        GroMoreSDK.rewardVideoAdLoadSuccess = false;
        String preEcpm = ABURewardVideoAd.GetPreEcpm();
        String ritId = ABURewardVideoAd.GetAdNetworkRitId();
        ABUAdnType adnType = ABURewardVideoAd.GetAdNetworkPlaformId();
        Debug.Log("<Unity Log>...Best RewardVideoAd adnType:" + adnType + ", ecpm:" + preEcpm +
                  ",codeId:"+code+",  ritID:" + ritId + ", rewardAdstype:" + GroMoreSDK.rewardAdstype);
        serJon = "{adnType:\"" + adnType + "\",ecpm:\"" + preEcpm + "\",codeId:\"" + code + "\",ritID:\"" +
                 ritId + "\",rewardAdstype:\"" + GroMoreSDK.rewardAdstype + "\"}";
        // Event text is built here and reused by the click and close callbacks.
        AdManager.SendAdEvent(1, serJon);
    }

    public void OnAdVideoBarClick()
    {
        Debug.Log("<Unity Log>...expressRewardAd bar click");
        GroMoreSDK.MakeToast("expressRewardAd bar click");
        AdManager.SendAdEvent(3, serJon);
        AnalyticsUtil.AnyThinkADK("OnClickRewardAds",GroMoreSDK.rewardAdstype );
    }

    public void OnAdClose()
    {
        Debug.Log("<Unity Log>...expressRewardAd close");
        GroMoreSDK.MakeToast("expressRewardAd close");
        GroMoreSDK.rewardVideoAdLoadSuccess = false;
        AdManager.SendAdEvent(2, serJon);
        
        AnalyticsUtil.AnyThinkADK("OnRewardRewardAds",GroMoreSDK.rewardAdstype);
        // Invoked and then cleared, so the caller's action runs at most once per show.
        if (GroMoreSDK.rewardCallback != null) {
            GroMoreSDK.rewardCallback();
            GroMoreSDK.rewardCallback = null;
        }

        // Releasing the listener makes the next showVideo build one for its own code.
        if (GroMoreSDK.rewardInteractionCallbacker != null)
        {
            GroMoreSDK.rewardInteractionCallbacker = null;
        }
    }

    public void OnVideoComplete()
    {
        Debug.Log("<Unity Log>...expressRewardAd complete");
        GroMoreSDK.MakeToast("expressRewardAd complete");
        // Clears the ready flag but does not run the reward callback; that happens only on close.
        GroMoreSDK.rewardVideoAdLoadSuccess = false;
    }

    public void OnVideoError(int errCode, string errMsg)
    {
       string showText = " < Unity Log > ...play error code:" + errCode + ",errMsg:" + errMsg;
        Debug.LogError(showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnRewardVerify(Boolean rewardVerify)
    {
        string showText = "verify:" + rewardVerify;
        Debug.Log("<Unity Log>..." + showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnSkippedVideo()
    {
        string showText = "expressrewardAd OnSkippedVideo for Android";
        Debug.Log("<Unity Log>..." + showText);
        GroMoreSDK.MakeToast(showText);
    }

    public void OnWaterfallRitFillFail(string fillFailMessageInfo){
        Debug.Log("<Unity Log>...fillFailMessageInfo:" + fillFailMessageInfo);
    }

    public void OnAdShowFailed(int errcode, string errorMsg){
        Debug.Log("<Unity Log>...OnAdShowFailed Errcode:" + errcode + ", errMsg:" + errorMsg);
    }
}
