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
    public class AnyThinkAdsAndroidATSDKAPIClientWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATSDKAPIClient);
			Utils.BeginObjectRegister(type, L, translator, 0, 15, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "initSDK", _m_initSDK);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getUserLocation", _m_getUserLocation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setGDPRLevel", _m_setGDPRLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "showGDPRAuth", _m_showGDPRAuth);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setChannel", _m_setChannel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setSubChannel", _m_setSubChannel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "initCustomMap", _m_initCustomMap);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setCustomDataForPlacementID", _m_setCustomDataForPlacementID);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setLogDebug", _m_setLogDebug);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "addNetworkGDPRInfo", _m_addNetworkGDPRInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "initSDKSuccess", _m_initSDKSuccess);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "initSDKError", _m_initSDKError);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getGDPRLevel", _m_getGDPRLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "isEUTraffic", _m_isEUTraffic);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "deniedUploadDeviceInfo", _m_deniedUploadDeviceInfo);
			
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
					
					AnyThinkAds.Android.ATSDKAPIClient gen_ret = new AnyThinkAds.Android.ATSDKAPIClient();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATSDKAPIClient constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_initSDK(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                {
                    string _appid = LuaAPI.lua_tostring(L, 2);
                    string _appkey = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.initSDK( _appid, _appkey );
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& translator.Assignable<AnyThinkAds.Api.ATSDKInitListener>(L, 4)) 
                {
                    string _appid = LuaAPI.lua_tostring(L, 2);
                    string _appkey = LuaAPI.lua_tostring(L, 3);
                    AnyThinkAds.Api.ATSDKInitListener _listener = (AnyThinkAds.Api.ATSDKInitListener)translator.GetObject(L, 4, typeof(AnyThinkAds.Api.ATSDKInitListener));
                    
                    gen_to_be_invoked.initSDK( _appid, _appkey, _listener );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATSDKAPIClient.initSDK!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getUserLocation(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                AnyThinkAds.Api.ATGetUserLocationListener _listener = (AnyThinkAds.Api.ATGetUserLocationListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATGetUserLocationListener));
                
                gen_to_be_invoked.getUserLocation( _listener );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setGDPRLevel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                int _level = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.setGDPRLevel( _level );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_showGDPRAuth(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.showGDPRAuth(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setChannel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _channel = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.setChannel( _channel );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setSubChannel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _subChannel = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.setSubChannel( _subChannel );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_initCustomMap(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _str = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.initCustomMap( _str );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setCustomDataForPlacementID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _sid = LuaAPI.lua_tostring(L, 2);
                string _cusInfo = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.setCustomDataForPlacementID( _sid, _cusInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setLogDebug(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                bool _isLogDebug = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.setLogDebug( _isLogDebug );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_addNetworkGDPRInfo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                int _networkId = LuaAPI.xlua_tointeger(L, 2);
                string _configString = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.addNetworkGDPRInfo( _networkId, _configString );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_initSDKSuccess(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _appID = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.initSDKSuccess( _appID );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_initSDKError(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _appid = LuaAPI.lua_tostring(L, 2);
                string _errorMsg = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.initSDKError( _appid, _errorMsg );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getGDPRLevel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                
                    int gen_ret = gen_to_be_invoked.getGDPRLevel(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_isEUTraffic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                
                    bool gen_ret = gen_to_be_invoked.isEUTraffic(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_deniedUploadDeviceInfo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATSDKAPIClient gen_to_be_invoked = (AnyThinkAds.Android.ATSDKAPIClient)translator.FastGetCSObj(L, 1);
                string _deviceInfo = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.deniedUploadDeviceInfo( _deviceInfo );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
