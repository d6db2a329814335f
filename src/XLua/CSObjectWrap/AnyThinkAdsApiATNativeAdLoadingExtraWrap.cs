/*
 * Registers ATNativeAdLoadingExtra with an xLua state: no instance members, three key strings
 * exposed as class fields, and a constructor callable from Lua without arguments. The class field
 * count passed to BeginClassRegister is 4, one more than the three constants registered.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AnyThinkAdsApiATNativeAdLoadingExtraWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AnyThinkAds.Api.ATNativeAdLoadingExtra);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeAdLoadingExtraNativeAdSizeStruct", AnyThinkAds.Api.ATNativeAdLoadingExtra.kATNativeAdLoadingExtraNativeAdSizeStruct);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeAdLoadingExtraNativeAdSize", AnyThinkAds.Api.ATNativeAdLoadingExtra.kATNativeAdLoadingExtraNativeAdSize);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kATNativeAdSizeUsesPixelFlagKey", AnyThinkAds.Api.ATNativeAdLoadingExtra.kATNativeAdSizeUsesPixelFlagKey);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the class table, so a stack of exactly one value means the
                // constructor was called with no arguments; any extra argument falls through to
                // the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    var created = new AnyThinkAds.Api.ATNativeAdLoadingExtra();
                    translator.Push(L, created);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                // Any C# exception is turned into a Lua error carrying the exception text, so it
                // surfaces to the Lua caller.
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Api.ATNativeAdLoadingExtra constructor!");
        }
    }
}
