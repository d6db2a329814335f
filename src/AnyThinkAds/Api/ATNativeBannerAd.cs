/*
 * Native banner counterpart of the native-ad wrapper: one client is created through
 * ATGameObject<ATNativeBannerAdClient>.New, and every call is forwarded to it. loadAd and
 * setListener go through ATGameObject.OnThread as closures, while adReady, showAd and removeAd
 * call the client directly after turning a null placement id into an empty string. Instance lazily
 * builds one shared object.
 */
using AnyThinkAds.Common;
using System.Collections.Generic;
using UnityEngine;

namespace AnyThinkAds.Api
{
    public class ATNativeBannerAd: IATBaseAd
    {
        private IATNativeBannerAdClient mClient;

        public ATNativeBannerAd ()
        {
            mClient = ATGameObject<ATNativeBannerAdClient>.New ();
        }

        public void loadAd (string placementId, Dictionary<string, string> extras)
        {
            // Unlike the other placement methods, placementId and extras are captured as given,
            // with no null replacement.
            ATGameObject.OnThread (() =>
                                           mClient.loadAd (placementId, extras));
        }

        public bool adReady (string placementId)
        {
            if (placementId == null) placementId = "";
            return mClient.adReady (placementId);
        }

        public void setListener (ATNativeBannerAdListener listener)
        {
            ATGameObject.OnThread (() => mClient.setListener (listener));
        }

        public void showAd (string placementId, ATRect rect, Dictionary<string, string> extras)
        {
            if (placementId == null) placementId = "";
            mClient.showAd (placementId, rect, extras);
        }
        public void removeAd (string placementId)
        {
            if (placementId == null) placementId = "";
            mClient.removeAd (placementId);
        }

        public IATNativeBannerAdClient GetATNativeBannerAdClient()
        {
            return mClient;
        }

        private static ATNativeBannerAd instance;

        public static ATNativeBannerAd Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ATNativeBannerAd();
                }

                return instance;
            }
        }
    }
}
