/*
 * Makes the twelve ATNativeBannerAdShowingExtra key strings readable from Lua as class fields, so
 * Lua code can read the same keys C# uses without repeating the literal text. Instances have no
 * members; the class can be constructed from Lua with no arguments, though the resulting object
 * exposes nothing.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AnyThinkAdsApiATNativeBannerAdShowingExtraWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AnyThinkAds.Api.ATNativeBannerAdShowingExtra);
            // Zero counts for methods, getters and setters: everything useful is on the class, not
            // on instances.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class field count 13 is one more than the twelve RegisterObject calls below.
            Utils.BeginClassRegister(type, L, __CreateInstance, 13, 0, 0);
            // Each value is read from the static field when registration runs and is exposed to
            // Lua under the same name as the C# field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraBackgroundColor", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraBackgroundColor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraAutorefreshInterval", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraAutorefreshInterval);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraHideCloseButtonFlag", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraHideCloseButtonFlag);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraCTAButtonBackgroundColor", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraCTAButtonBackgroundColor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraCTATextColor", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraCTATextColor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraCTATextFont", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraCTATextFont);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraTitleColor", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraTitleColor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraTitleFont", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraTitleFont);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraTextColor", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraTextColor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraTextFont", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraTextFont);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraAdvertiserTextFont", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraAdvertiserTextFont);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeBannerAdShowingExtraAdvertiserTextColor", AnyThinkAds.Api.ATNativeBannerAdShowingExtra.kATNativeBannerAdShowingExtraAdvertiserTextColor);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the class table, so a count of 1 is a call with no arguments; any
                // argument leads to the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    var created = new AnyThinkAds.Api.ATNativeBannerAdShowingExtra();
                    translator.Push(L, created);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                // An exception during construction or push is reported as a Lua error with the
                // exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            // Reached only when the argument count was not 1.
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Api.ATNativeBannerAdShowingExtra constructor!");
        }
    }
}
