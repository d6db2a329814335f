/*
 * Gives game code one native-ad object that forwards every call to a client created once in the
 * constructor through ATGameObject<ATNativeAdClient>.New and kept in nativeAdClient. Loading and
 * listener registration are wrapped in closures handed to ATGameObject.OnThread, while the status,
 * rendering, lifecycle and cache methods call the client directly. All methods except loadNativeAd
 * and setListener replace a null placement id with an empty string before forwarding, so the
 * client gets "" rather than null from them. Instance builds one shared object on first read,
 * while the public constructor can still build further independent ones with their own clients.
 */
using System.Collections.Generic;
using UnityEngine;
using AnyThinkAds.Common;

namespace AnyThinkAds.Api
{
    public class ATNativeAd
    {
        public ATNativeAd()
        {
            ATManager.Log("ATNativeAd.ATNativeAd()");
            nativeAdClient = ATGameObject<ATNativeAdClient>.New();
        }

        public void loadNativeAd (string placementID, Dictionary<string, object> localExtra)
        {
            // The client call is put in a lambda that captures placementID and localExtra and is
            // passed to ATGameObject.OnThread, instead of being made here.
            ATGameObject.OnThread(() =>
                                           nativeAdClient.loadNativeAd (placementID, localExtra));
        }

        public bool hasAdReady(string placementId)
        {
            if (placementId == null) placementId = "";
            return nativeAdClient.hasAdReady(placementId);
        }

        public string checkAdStatus(string placementId)
        {
            if (placementId == null) placementId = "";
            return nativeAdClient.checkAdStatus(placementId);
        }

        public void setListener(ATNativeAdListener listener)
        {
            ATGameObject.OnThread(() =>
                                           nativeAdClient.setListener(listener));
        }

        public void renderAdToScene(string placementId, ATNativeAdView adView)
        {
            if (placementId == null) placementId = "";
            nativeAdClient.renderAdToScene(placementId, adView);
        }


        /// <summary>
        /// Same as the two-argument form, but adExtra is passed on as given, so null extras reach
        /// the client as null.
        /// </summary>
        public void renderAdToScene(string placementId, ATNativeAdView adView, Dictionary<string, string> adExtra)
        {
            if (placementId == null) placementId = "";
            nativeAdClient.renderAdToScene(placementId, adView, adExtra);
        }


        public void cleanAdView(string placementId, ATNativeAdView adView)
        {
            if (placementId == null) placementId = "";
            nativeAdClient.cleanAdView(placementId, adView);
        }

        public void onApplicationForces(string placementId, ATNativeAdView adView)
        {
            if (placementId == null) placementId = "";
            ATManager.Log("onApplicationForces", placementId);
            nativeAdClient.onApplicationForces(placementId, adView);
        }


        public void onApplicationPasue(string placementId, ATNativeAdView adView)
        {
            if (placementId == null) placementId = "";
            ATManager.Log("onApplicationPasue", placementId);
            nativeAdClient.onApplicationPasue(placementId, adView);
        }


        public void cleanCache(string placementId)
        {
            if (placementId == null) placementId = "";
            nativeAdClient.cleanCache(placementId);
        }

        public IATNativeAdClient GetATNativeAdClient()
        {
            return nativeAdClient;
        }

        private IATNativeAdClient nativeAdClient;

        private static ATNativeAd instance;

        public static ATNativeAd Instance
        {
            get
            {
                // Created on first read; every later read returns the same object and so the same
                // client.
                if (instance == null)
                {
                    instance = new ATNativeAd();
                }

                return instance;
            }
        }
    }
}
