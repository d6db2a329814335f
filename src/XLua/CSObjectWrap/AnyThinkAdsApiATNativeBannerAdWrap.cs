/*
 * Binds ATNativeBannerAd to xLua: six instance methods, a no-argument constructor and a static
 * Instance getter returning the shared banner object. Each method callback reads the banner from
 * slot 1 and converts its arguments from fixed slots without checking count or type. It then calls
 * the C# method and returns 0 for void results or 1 when it pushed a value. Exceptions thrown
 * inside a callback become Lua errors carrying the exception text.
 */
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AnyThinkAdsApiATNativeBannerAdWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AnyThinkAds.Api.ATNativeBannerAd);
            // The method count 6 matches the six RegisterFunc calls that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadAd", _m_loadAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "adReady", _m_adReady);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "showAd", _m_showAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeAd", _m_removeAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetATNativeBannerAdClient", _m_GetATNativeBannerAdClient);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // One static getter slot is reserved for Instance, registered just below.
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
                // Only the class table on the stack means no arguments; the result is a new banner
                // with its own client, independent of Instance.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    var created = new AnyThinkAds.Api.ATNativeBannerAd();
                    translator.Push(L, created);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Api.ATNativeBannerAd constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_loadAd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeBannerAd)translator.FastGetCSObj(L, 1);
                // A nil id arrives as null; loadAd captures it unchanged in its OnThread closure,
                // with no empty-string replacement.
                string placementId = LuaAPI.lua_tostring(L, 2);
                // Extras use string values here, unlike ATNativeAd.loadNativeAd, whose extras
                // dictionary maps to object.
                var extras = (Dictionary<string, string>)translator.GetObject(L, 3, typeof(Dictionary<string, string>));
                self.loadAd(placementId, extras);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_adReady(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeBannerAd)translator.FastGetCSObj(L, 1);
                string placementId = LuaAPI.lua_tostring(L, 2);
                // adReady replaces a null id with an empty string before asking the client, so
                // adReady(nil) queries the empty placement id.
                bool ready = self.adReady(placementId);
                LuaAPI.lua_pushboolean(L, ready);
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
                var self = (AnyThinkAds.Api.ATNativeBannerAd)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to ATNativeBannerAdListener; the client receives it through
                // the OnThread closure in setListener.
                var listener = (AnyThinkAds.Api.ATNativeBannerAdListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATNativeBannerAdListener));
                self.setListener(listener);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_showAd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeBannerAd)translator.FastGetCSObj(L, 1);
                // Expected call shape is banner:showAd(id, rect, extras), giving the id in slot 2,
                // an ATRect in slot 3 and a string-to-string dictionary in slot 4.
                string placementId = LuaAPI.lua_tostring(L, 2);
                var rect = (AnyThinkAds.Api.ATRect)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATRect));
                var extras = (Dictionary<string, string>)translator.GetObject(L, 4, typeof(Dictionary<string, string>));
                // showAd calls the client directly, so an exception the client throws while
                // showing surfaces here as a Lua error.
                self.showAd(placementId, rect, extras);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_removeAd(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeBannerAd)translator.FastGetCSObj(L, 1);
                // Only the id is needed; removeAd forwards it after replacing null with an empty
                // string.
                string placementId = LuaAPI.lua_tostring(L, 2);
                self.removeAd(placementId);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetATNativeBannerAdClient(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeBannerAd)translator.FastGetCSObj(L, 1);
                AnyThinkAds.Common.IATNativeBannerAdClient client = self.GetATNativeBannerAdClient();
                // Lua receives the client object created in the ATNativeBannerAd constructor,
                // pushed through PushAny.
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
                // The first read constructs the shared banner and its client; later reads push the
                // same object.
                translator.Push(L, AnyThinkAds.Api.ATNativeBannerAd.Instance);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            // Reached after a successful push; the single result is the banner instance.
            return 1;
        }
    }
}
