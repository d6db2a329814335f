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
    public class AnyThinkAdsAndroidATNativeAdClientWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATNativeAdClient);
			Utils.BeginObjectRegister(type, L, translator, 0, 17, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadNativeAd", _m_loadNativeAd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "hasAdReady", _m_hasAdReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "checkAdStatus", _m_checkAdStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "renderAdToScene", _m_renderAdToScene);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanAdView", _m_cleanAdView);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onApplicationForces", _m_onApplicationForces);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onApplicationPasue", _m_onApplicationPasue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanCache", _m_cleanCache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onAdImpressed", _m_onAdImpressed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onAdClicked", _m_onAdClicked);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onAdVideoStart", _m_onAdVideoStart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onAdVideoEnd", _m_onAdVideoEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onAdVideoProgress", _m_onAdVideoProgress);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onAdCloseButtonClicked", _m_onAdCloseButtonClicked);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onNativeAdLoaded", _m_onNativeAdLoaded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onNativeAdLoadFail", _m_onNativeAdLoadFail);
			
			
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
                    
                    AnyThinkAds.Android.ATNativeAdClient gen_ret = new AnyThinkAds.Android.ATNativeAdClient();
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATNativeAdClient constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_loadNativeAd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    string _adMobNativeAdChoicesPosition = LuaAPI.lua_tostring(L, 3);
                
                    gen_to_be_invoked.loadNativeAd( _placementID, _adMobNativeAdChoicesPosition );
                    
                    
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_hasAdReady(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    
                bool gen_ret = gen_to_be_invoked.hasAdReady( _placementID );
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_checkAdStatus(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    
                string gen_ret = gen_to_be_invoked.checkAdStatus( _placementID );
                LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                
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
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                AnyThinkAds.Api.ATNativeAdListener gen_param1 = (AnyThinkAds.Api.ATNativeAdListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATNativeAdListener));
                
                gen_to_be_invoked.setListener( gen_param1 );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_renderAdToScene(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    AnyThinkAds.Api.ATNativeAdView _view = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
			    string _targetTemplateResName = LuaAPI.lua_tostring(L, 4);
                
                    gen_to_be_invoked.renderAdToScene( _placementID, _view, _targetTemplateResName );
                    
                    
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_cleanAdView(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    AnyThinkAds.Api.ATNativeAdView _view = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                
                gen_to_be_invoked.cleanAdView( _placementID, _view );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onApplicationForces(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    AnyThinkAds.Api.ATNativeAdView _view = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                
                gen_to_be_invoked.onApplicationForces( _placementID, _view );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onApplicationPasue(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    AnyThinkAds.Api.ATNativeAdView _view = (AnyThinkAds.Api.ATNativeAdView)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATNativeAdView));
                
                gen_to_be_invoked.onApplicationPasue( _placementID, _view );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_cleanCache(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.cleanCache( _placementID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onAdImpressed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    string _requestID = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onAdImpressed( _placementID, _requestID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onAdClicked(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    string _requestID = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onAdClicked( _placementID, _requestID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onAdVideoStart(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.onAdVideoStart( _placementID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onAdVideoEnd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.onAdVideoEnd( _placementID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onAdVideoProgress(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    int _progress = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.onAdVideoProgress( _placementID, _progress );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onAdCloseButtonClicked(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    string _requestID = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onAdCloseButtonClicked( _placementID, _requestID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onNativeAdLoaded(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.onNativeAdLoaded( _placementID );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onNativeAdLoadFail(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNativeAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATNativeAdClient)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string _placementID = LuaAPI.lua_tostring(L, 2);
			    string _errorMessage = LuaAPI.lua_tostring(L, 3);
			    string _errorCode = LuaAPI.lua_tostring(L, 4);
                
                gen_to_be_invoked.onNativeAdLoadFail( _placementID, _errorMessage, _errorCode );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
