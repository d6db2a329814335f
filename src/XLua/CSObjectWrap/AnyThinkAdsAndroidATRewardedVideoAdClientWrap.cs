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

namespace XLua.CSObjectWrap
{
    public class AnyThinkAdsAndroidATRewardedVideoAdClientWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATRewardedVideoAdClient);
			Utils.BeginObjectRegister(type, L, translator, 0, 13, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadVideoAd", _m_loadVideoAd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "hasAdReady", _m_hasAdReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "checkAdStatus", _m_checkAdStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "showAd", _m_showAd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdLoaded", _m_onRewardedVideoAdLoaded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdFailed", _m_onRewardedVideoAdFailed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayStart", _m_onRewardedVideoAdPlayStart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayEnd", _m_onRewardedVideoAdPlayEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayFailed", _m_onRewardedVideoAdPlayFailed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdClosed", _m_onRewardedVideoAdClosed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayClicked", _m_onRewardedVideoAdPlayClicked);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onReward", _m_onReward);
			
            Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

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
					
					AnyThinkAds.Android.ATRewardedVideoAdClient gen_ret = new AnyThinkAds.Android.ATRewardedVideoAdClient();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATRewardedVideoAdClient constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_loadVideoAd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _adPlacementID = LuaAPI.lua_tostring(L, 2);
                string _adSourceID = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.loadVideoAd( _adPlacementID, _adSourceID );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setListener(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                AnyThinkAds.Api.ATRewardedVideoListener _listener = (AnyThinkAds.Api.ATRewardedVideoListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATRewardedVideoListener));
                
                gen_to_be_invoked.setListener( _listener );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_hasAdReady(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                
                    bool gen_ret = gen_to_be_invoked.hasAdReady( _placementId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_checkAdStatus(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                
                    string gen_ret = gen_to_be_invoked.checkAdStatus( _placementId );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_showAd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementID = LuaAPI.lua_tostring(L, 2);
                string _scenario = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.showAd( _placementID, _scenario );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdLoaded(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.onRewardedVideoAdLoaded( _placementId );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdFailed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _errorCode = LuaAPI.lua_tostring(L, 3);
                string _errorMsg = LuaAPI.lua_tostring(L, 4);
                
                gen_to_be_invoked.onRewardedVideoAdFailed( _placementId, _errorCode, _errorMsg );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayStart(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _callbackInfo = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onRewardedVideoAdPlayStart( _placementId, _callbackInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayEnd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _callbackInfo = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onRewardedVideoAdPlayEnd( _placementId, _callbackInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayFailed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _errorCode = LuaAPI.lua_tostring(L, 3);
                string _errorMsg = LuaAPI.lua_tostring(L, 4);
                
                gen_to_be_invoked.onRewardedVideoAdPlayFailed( _placementId, _errorCode, _errorMsg );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdClosed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                bool _isRewarde = LuaAPI.lua_toboolean(L, 3);
                string _callbackInfo = LuaAPI.lua_tostring(L, 4);
                
                gen_to_be_invoked.onRewardedVideoAdClosed( _placementId, _isRewarde, _callbackInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayClicked(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _callbackInfo = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onRewardedVideoAdPlayClicked( _placementId, _callbackInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onReward(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATRewardedVideoAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATRewardedVideoAdClient)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _callbackInfo = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.onReward( _placementId, _callbackInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
