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
    public class AnyThinkAdsAndroidATNetTrafficListenerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATNetTrafficListener);
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onResultCallback", _m_onResultCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onErrorCallback", _m_onErrorCallback);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<AnyThinkAds.Api.ATGetUserLocationListener>(L, 2))
                {
                    AnyThinkAds.Api.ATGetUserLocationListener _listener = (AnyThinkAds.Api.ATGetUserLocationListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATGetUserLocationListener));
					
                    AnyThinkAds.Android.ATNetTrafficListener gen_ret = new AnyThinkAds.Android.ATNetTrafficListener(_listener);
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATNetTrafficListener constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onResultCallback(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNetTrafficListener gen_to_be_invoked = (AnyThinkAds.Android.ATNetTrafficListener)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    bool arg0 = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.onResultCallback( arg0 );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onErrorCallback(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    AnyThinkAds.Android.ATNetTrafficListener gen_to_be_invoked = (AnyThinkAds.Android.ATNetTrafficListener)translator.FastGetCSObj(L, 1);
                
                
                
			    
			    string arg0 = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.onErrorCallback( arg0 );
                
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
