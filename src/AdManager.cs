/*
 * Static facade, exposed to Lua, that forwards ad requests to AnyThinkSDK and passes ad events
 * back through one registered Lua callback. Each reward request gets an increasing id, which is
 * handed to its completion callback.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class AdManager
{
    public static void SetAdEvent(Action<int> cb)
    {
        AdEventCallLua = cb;
    }

    public static void SendAdEvent(int id)
    {
        // Events raised before SetAdEvent has been called are dropped.
        if (AdEventCallLua != null)
            AdEventCallLua(id);

    }

    public static void InitSDK()
    {
        AnyThinkSDK.InitSDK();
    }

    public static void DoUpdate()
    {
        AnyThinkSDK.DoUpdate();
    }

    public static void ShowBannerAd()
    {
        AnyThinkSDK.ShowBannerAd();
    }

    public static void HideBannerAd()
    {
        AnyThinkSDK.HideBannerAd();
    }

    //展示插屏广告
    public static void ShowInterstitalAd(Action cb = null, string eAdsType = "NONE")
    {
        AnyThinkSDK.InterAdsCallback = cb;
        AnyThinkSDK.ShowInterstitalAd(eAdsType);
    }

    public static int ShowRewardAd(Action<int> cb = null, string eAdsType = "NONE")
    {
        // Ids start at 1 and grow by one per call. The lambda captures this call's id, so the
        // callback gets it either at once when no video is ready or later when the reward arrives.
        int ad_id = ++S_Ad_ID;
        AnyThinkSDK.showVideo(()=> { if (cb != null) cb(ad_id); }, eAdsType);
        return ad_id;
    }

    public static bool HasReward()
    {
        return AnyThinkSDK.hasVideo();
    }

    private static int S_Ad_ID = 0;
    private static Action<int> AdEventCallLua;
}
