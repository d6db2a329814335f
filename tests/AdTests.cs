/*
 * Checks the ad, analytics and WeChat login code by what reaches callbacks, recorded analytics
 * events and the show counters of the ad objects, stepping frames with TestEnv.Frames where
 * results arrive later. xUnit builds a new AdTests for every test, so TestEnv.Fresh runs before
 * each one. The interstitial and banner tests still count shows relative to the value read at
 * their start.
 */
using System.Collections.Generic;
using System.Linq;
using AnyThinkAds.Api;
using UnityEngine;
using Xunit;

public class AdTests
{
    public AdTests() => TestEnv.Fresh();

    [Fact]
    public void RewardedVideoShowsRewardsWithItsIdAndReloadsEvery6000Frames()
    {
        Umeng.Analytics.events.Clear();
        var adEvents = new List<int>();
        AdManager.SetAdEvent(adEvents.Add);
        AdManager.InitSDK();
        TestEnv.Frames(1);
        Assert.True(AdManager.HasReward());

        var rewarded = new List<int>();
        int first = AdManager.ShowRewardAd(rewarded.Add, "level");
        // Event 1 is raised as soon as the ad is shown, while the reward carrying the returned id
        // arrives only on the next frame, together with event 2.
        Assert.Equal(new[] { 1 }, adEvents);
        Assert.Empty(rewarded);
        TestEnv.Frames(1);
        Assert.Equal(new[] { 1, 2 }, adEvents);
        Assert.Equal(new[] { first }, rewarded);
        Assert.Equal(new[] { "DoLoadRewardAds", "OnLoadedRewardAds", "DoShowRewardAds", "OnRewardRewardAds" },
            Umeng.Analytics.events.Where(e => e.key.Contains("Reward")).Select(e => e.key));
        // The placement name passed to ShowRewardAd becomes the value of the last recorded event.
        Assert.Equal("level", Umeng.Analytics.events.Last().value);

        Assert.False(AdManager.HasReward());
        // With no ad loaded, the call still rewards at once with the next id and raises no ad
        // event.
        int second = AdManager.ShowRewardAd(rewarded.Add);
        Assert.Equal(first + 1, second);
        Assert.Equal(new[] { first, second }, rewarded);
        Assert.Equal(new[] { 1, 2 }, adEvents);

        AnyThinkSDK.callbackListener.onRewardedVideoAdPlayClicked("placement", new ATCallbackInfo());
        Assert.Equal(new[] { 1, 2, 3 }, adEvents);

        // Stops when the next frame number is a multiple of 6000 (for example at 5999), so no
        // reload has started; the following frame's DoUpdate starts it, and one more frame
        // delivers the ad.
        while ((Time.frameCount + 1) % 6000 != 0)
        {
            TestEnv.Frames(1);
            AdManager.DoUpdate();
        }
        Assert.False(AdManager.HasReward());
        TestEnv.Frames(1);
        AdManager.DoUpdate();
        TestEnv.Frames(1);
        Assert.True(AdManager.HasReward());
    }

    [Fact]
    public void InterstitialShowsOnceIn30SecondsAndCallsBackOnClose()
    {
        AdManager.InitSDK();
        EngineHost.Frame(31);
        Assert.True(AnyThinkSDK.IsInterstitalReady());
        int shows = ATInterstitialAd.Instance.shows, calls = 0;

        AdManager.ShowInterstitalAd(() => calls++);
        Assert.Equal(shows + 1, ATInterstitialAd.Instance.shows);
        Assert.Equal(0, calls);
        TestEnv.Frames(1);
        Assert.Equal(1, calls);

        AdManager.InitSDK();
        TestEnv.Frames(1);
        // After a fresh InitSDK, a show inside the interval calls back at once without showing an
        // ad.
        AdManager.ShowInterstitalAd(() => calls++);
        Assert.Equal(2, calls);
        Assert.Equal(shows + 1, ATInterstitialAd.Instance.shows);

        EngineHost.Frame(31);
        AdManager.ShowInterstitalAd(() => calls++);
        AdManager.ShowInterstitalAd(() => calls++);
        // Of these two calls only one callback has run a frame later, and the call after the next
        // Frame(31) calls back at once; only two ads are shown in the whole test.
        TestEnv.Frames(1);
        Assert.Equal(3, calls);
        EngineHost.Frame(31);
        AdManager.ShowInterstitalAd(() => calls++);
        Assert.Equal(4, calls);
        Assert.Equal(shows + 2, ATInterstitialAd.Instance.shows);

        AnyThinkSDK.InterAdsCallback = () => calls++;
        // A failure to show is passed on to InterAdsCallback.
        new InterstitalCallback().onInterstitialAdFailedToShow("placement");
        Assert.Equal(5, calls);
    }

    [Fact]
    public void BannerShowsOnceLoadedAndAgainOnlyAfterHide()
    {
        AnyThinkSDK.loadBannerAd();
        TestEnv.Frames(1);
        Assert.True(AnyThinkSDK.P_IsBannerLoaded);
        int shows = ATBannerAd.Instance.shows;
        AdManager.ShowBannerAd();
        // A show while the banner is already showing does not count; only after HideBannerAd does
        // it show again.
        AdManager.ShowBannerAd();
        Assert.Equal(shows + 1, ATBannerAd.Instance.shows);
        AdManager.HideBannerAd();
        Assert.False(ATBannerAd.Instance.showing);
        AdManager.ShowBannerAd();
        Assert.Equal(shows + 2, ATBannerAd.Instance.shows);
        Assert.True(ATBannerAd.Instance.showing);
    }

    [Fact]
    public void AnalyticsEventsReachTheSdkInOrder()
    {
        AnalyticsUtil.InitAnalytics();
        Umeng.Analytics.events.Clear();
        AnalyticsUtil.AnyThinkADK("open");
        AnalyticsUtil.AnyThinkADK("level", "3");
        // Events are kept as (key, value) pairs in call order, with null when no value is given.
        Assert.Equal(new[] { ("open", (string)null), ("level", "3") }, Umeng.Analytics.events);
    }

    [Fact]
    public void WechatLoginCreatesTheBridgeOnceAndHandsTheCodeToTheNewestCallback()
    {
        var call = new GameObject("WechatSDKCall").AddComponent<WechatSDKCall>();
        call.AuthCallback("nobody waiting");
        int mark = AndroidJavaObject.created.Count;
        var codes = new List<string>();
        WechatSDK.Instance.Auth(code => codes.Add("first " + code));
        WechatSDK.Instance.Auth(code => codes.Add("second " + code));

        // Both Auth calls use one bridge object, whose first argument has a class name ending in
        // currentActivity; only the newest callback receives the code.
        var bridge = AndroidJavaObject.created.Skip(mark).Where(o => o.calls.Contains("auth")).ToList();
        Assert.Single(bridge);
        Assert.Equal(new[] { "auth", "auth" }, bridge[0].calls);
        Assert.EndsWith("currentActivity", ((AndroidJavaObject)bridge[0].args[0]).className);
        Assert.Empty(codes);
        call.AuthCallback("code");
        Assert.Equal(new[] { "second code" }, codes);
    }
}
