#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AnyThinkAdsAndroidATNativeBannerAdClientWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATNativeBannerAdClient);
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadAd", _m_loadAd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "adReady", _m_adReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "showAd", _m_showAd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeAd", _m_removeAd);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    AnyThinkAds.Android.ATNativeBannerAdClient gen_ret = new AnyThinkAds.Android.ATNativeBannerAdClient();
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATNativeBannerAdClient constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_loadAd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeBannerAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    string _requestJsonString = LuaAPI.lua_tostring(L, 3);
                
                    gen_to_be_invoked.loadAd( _placementID, _requestJsonString );
                    
                    
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_adReady(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeBannerAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    
                bool gen_ret = gen_to_be_invoked.adReady( _placementID );
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeBannerAdClient)translator.FastGetCSObj(L, 1);
                AnyThinkAds.Api.ATNativeBannerAdListener gen_param1 = (AnyThinkAds.Api.ATNativeBannerAdListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATNativeBannerAdListener));
                
                gen_to_be_invoked.setListener( gen_param1 );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_showAd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeBannerAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    AnyThinkAds.Api.ATRect _showBounds = (AnyThinkAds.Api.ATRect)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATRect));
			    System.Collections.Generic.Dictionary<string, string> _styleParams = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 4, typeof(System.Collections.Generic.Dictionary<string, string>));
                
                gen_to_be_invoked.showAd( _placementID, _showBounds, _styleParams );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_removeAd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeBannerAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.removeAd( _placementID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
