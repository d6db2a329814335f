/*
 * Exposes ATNativeAdView to xLua: instances get a toJSON method and a readable and writable config
 * property, and Lua can construct one from a config. Each callback finds the translator for the
 * Lua state, takes the view from slot 1, calls the C# member and returns how many values it pushed
 * back. Exceptions are turned into Lua errors carrying the exception text.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AnyThinkAdsApiATNativeAdViewWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AnyThinkAds.Api.ATNativeAdView);
            // The counts 0, 1, 1, 1 match the single method, getter and setter registered below.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "toJSON", _m_toJSON);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "config", _g_get_config);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "config", _s_set_config);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly two stack values are required: the class table in slot 1 and a value
                // assignable to ATNativeConfig in slot 2. ATNativeAdView(cfg) passes, while
                // ATNativeAdView() gives a count of 1 and ends in the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 2 && translator.Assignable<AnyThinkAds.Api.ATNativeConfig>(L, 2))
                {
                    var config = (AnyThinkAds.Api.ATNativeConfig)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATNativeConfig));
                    var created = new AnyThinkAds.Api.ATNativeAdView(config);
                    translator.Push(L, created);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Api.ATNativeAdView constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_toJSON(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAdView)translator.FastGetCSObj(L, 1);
                // The string comes from the view's current config, so it reflects any config set
                // through the Lua setter.
                string json = self.toJSON();
                LuaAPI.lua_pushstring(L, json);
                return 1;
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_config(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAdView)translator.FastGetCSObj(L, 1);
                // Pushes the stored config object itself; on success control falls through to
                // return 1.
                translator.Push(L, self.config);
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_config(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (AnyThinkAds.Api.ATNativeAdView)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value; going through the C# setter also derives the
                // view's inherited adView again from the new config.
                self.config = (AnyThinkAds.Api.ATNativeConfig)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATNativeConfig));
            }
            catch (System.Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return 0;
        }
    }
}
