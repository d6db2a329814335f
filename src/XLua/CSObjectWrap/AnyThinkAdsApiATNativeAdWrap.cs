/*
 * Binds ATNativeAd to xLua so Lua scripts can load, query, render and clean native ads through the
 * same object C# uses. __Register installs ten instance methods, a no-argument constructor and a
 * static Instance getter that hands Lua the shared singleton. Each method callback looks up the
 * translator for the state and reads the ATNativeAd from slot 1, which holds the receiver of a
 * colon call. It then converts the remaining slots, calls the matching method and returns the
 * number of results pushed: 0 for void, 1 otherwise. Only renderAdToScene checks argument count
 * and types to choose between its two overloads; the others read fixed slots. Any C# exception
 * becomes a Lua error.
 */
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AnyThinkAdsApiATNativeAdWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AnyThinkAds.Api.ATNativeAd);
            // Method count 10 matches the RegisterFunc calls below; renderAdToScene is registered
            // once and picks its overload at call time.
            Utils.BeginObjectRegister(type, L, translator, 0, 10, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadNativeAd", _m_loadNativeAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "hasAdReady", _m_hasAdReady);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "checkAdStatus", _m_checkAdStatus);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "renderAdToScene", _m_renderAdToScene);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanAdView", _m_cleanAdView);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onApplicationForces", _m_onApplicationForces);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onApplicationPasue", _m_onApplicationPasue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanCache", _m_cleanCache);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetATNativeAdClient", _m_GetATNativeAdClient);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // One static getter is reserved for Instance; the class field count is 1 even though
            // no constants are registered here.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A count of 1 means only the class table is on the stack, so no constructor
                // arguments were given; this builds a new ATNativeAd with its own client, separate
                // from Instance.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    var created = new AnyThinkAds.Api.ATNativeAd();
                    translator.Push(L, created);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Api.ATNativeAd constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_loadNativeAd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // lua_tostring gives null for nil and turns a Lua number into its string form;
                // loadNativeAd passes the result unchanged into its OnThread closure.
                string placementId = LuaAPI.lua_tostring(L, 2);
                // Slot 3 is converted by the translator to the dictionary type the C# method
                // takes.
                var localExtra = (Dictionary<string, object>)translator.GetObject(L, 3, typeof(Dictionary<string, object>));
                self.loadNativeAd(placementId, localExtra);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_hasAdReady(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                string placementId = LuaAPI.lua_tostring(L, 2);
                // A nil id reaches hasAdReady as null and is replaced there by an empty string
                // before the client is asked.
                bool ready = self.hasAdReady(placementId);
                LuaAPI.lua_pushboolean(L, ready);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_checkAdStatus(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                string placementId = LuaAPI.lua_tostring(L, 2);
                string status = self.checkAdStatus(placementId);
                LuaAPI.lua_pushstring(L, status);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_setListener(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // The listener in slot 2 must convert to ATNativeAdListener; the client gets it
                // through the OnThread closure in setListener.
                var listener = (AnyThinkAds.Api.ATNativeAdListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATNativeAdListener));
                self.setListener(listener);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_renderAdToScene(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // Overload choice depends on the total stack size including self: 3 selects the
                // two-argument renderAdToScene, 4 the one taking adExtra.
                int argCount = LuaAPI.lua_gettop(L);

                // Slot 2 may be nil or a string, and slot 3 must be assignable to ATNativeAdView.
                // Example: ad:renderAdToScene("p1", view) leaves self, "p1" and view on the stack,
                // count 3, so this branch renders without extras.
                if (argCount == 3
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    && translator.Assignable<AnyThinkAds.Api.ATNativeAdView>(L, 3))
                {
                    string placementId = LuaAPI.lua_tostring(L, 2);
                    var adView = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                    self.renderAdToScene(placementId, adView);
                    return 0;
                }
                // Example: ad:renderAdToScene("p1", view, extras) gives count 4; slot 4 must be
                // assignable to Dictionary<string, string>, which the translator checks before any
                // value is read.
                if (argCount == 4
                    && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    && translator.Assignable<AnyThinkAds.Api.ATNativeAdView>(L, 3)
                    && translator.Assignable<Dictionary<string, string>>(L, 4))
                {
                    string placementId = LuaAPI.lua_tostring(L, 2);
                    var adView = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                    var adExtra = (Dictionary<string, string>)translator.GetObject(L, 4, typeof(Dictionary<string, string>));
                    self.renderAdToScene(placementId, adView, adExtra);
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            // Reached when neither branch matched, such as a wrong count or a numeric id in slot
            // 2, since lua_type reports numbers as LUA_TNUMBER rather than LUA_TSTRING.
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Api.ATNativeAd.renderAdToScene!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_cleanAdView(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // No count or type checks here: a missing slot 2 reads as nil and arrives as null,
                // which cleanAdView replaces with an empty string.
                string placementId = LuaAPI.lua_tostring(L, 2);
                var adView = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                self.cleanAdView(placementId, adView);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_onApplicationForces(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // Same slot layout as cleanAdView, with the id in slot 2 and the view in slot 3;
                // the C# method logs the id before forwarding.
                string placementId = LuaAPI.lua_tostring(L, 2);
                var adView = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                self.onApplicationForces(placementId, adView);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_onApplicationPasue(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // The method keeps its spelling, so Lua must call onApplicationPasue exactly as
                // registered.
                string placementId = LuaAPI.lua_tostring(L, 2);
                var adView = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                self.onApplicationPasue(placementId, adView);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_cleanCache(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                // Only the id is read; cleanCache forwards it to the client after replacing null
                // with an empty string.
                string placementId = LuaAPI.lua_tostring(L, 2);
                self.cleanCache(placementId);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetATNativeAdClient(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAd)translator.FastGetCSObj(L, 1);
                AnyThinkAds.Common.IATNativeAdClient client = self.GetATNativeAdClient();
                // The client is held under its interface type, and PushAny pushes the object it
                // refers to, so Lua gets the client created in ATNativeAd's constructor.
                translator.PushAny(L, client);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Reading Instance creates the shared ATNativeAd on first access, so the first Lua
                // read of this getter may also create the native ad client.
                translator.Push(L, AnyThinkAds.Api.ATNativeAd.Instance);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            // Reached after a successful push; the one result is the instance.
            return 1;
        }
    }
}
