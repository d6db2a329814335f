/*
 * Exposes the six static factory methods of AnyThinkAds.ATAdsClientFactory to Lua as class-table
 * functions. None reads any stack value; each builds a client object, pushes it and returns it to
 * Lua as the one result. The results are declared as interfaces from AnyThinkAds.Common, so each
 * is pushed with PushAny, which decides how to push from the value at run time rather than from
 * the declared type. A C# exception from any factory call becomes a Lua error.
 */
using System;
using XLua;
using AnyThinkAds.Common;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AnyThinkAdsATAdsClientFactoryWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.ATAdsClientFactory);
			// All instance counts are zero, so a factory object created from Lua carries no
			// methods; the builders are reached only through the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 7 is a size hint one above the six static functions registered below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 7, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildBannerAdClient", _m_BuildBannerAdClient_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildInterstitialAdClient", _m_BuildInterstitialAdClient_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildNativeAdClient", _m_BuildNativeAdClient_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildNativeBannerAdClient", _m_BuildNativeBannerAdClient_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildRewardedVideoAdClient", _m_BuildRewardedVideoAdClient_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildSDKAPIClient", _m_BuildSDKAPIClient_xlua_st_);
            
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only the class table itself may be on the stack; any constructor argument leads
				// to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					AnyThinkAds.ATAdsClientFactory gen_ret = new AnyThinkAds.ATAdsClientFactory();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.ATAdsClientFactory constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_BuildBannerAdClient_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    
			    {
				    
					
                        // The factory takes no arguments, so anything Lua passes is left on the
                        // stack unread.
                        AnyThinkAds.Common.IATBannerAdClient gen_ret = AnyThinkAds.ATAdsClientFactory.BuildBannerAdClient(  );
                        // PushAny pushes by the run-time value of gen_ret, not by the declared
                        // IATBannerAdClient interface type.
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_BuildInterstitialAdClient_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    
			    {
				    
					
                        // Same pattern as the banner builder: build with no arguments, then push
                        // the interface-typed result with PushAny.
                        AnyThinkAds.Common.IATInterstitialAdClient gen_ret = AnyThinkAds.ATAdsClientFactory.BuildInterstitialAdClient(  );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_BuildNativeAdClient_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    
			    {
				    
					
                        // The native client is returned to Lua as one value; a null result from
                        // the factory reaches Lua through PushAny as well.
                        AnyThinkAds.Common.IATNativeAdClient gen_ret = AnyThinkAds.ATAdsClientFactory.BuildNativeAdClient(  );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_BuildNativeBannerAdClient_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    
			    {
				    
					
                        // The native banner client follows the same no-argument build and PushAny
                        // push.
                        AnyThinkAds.Common.IATNativeBannerAdClient gen_ret = AnyThinkAds.ATAdsClientFactory.BuildNativeBannerAdClient(  );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_BuildRewardedVideoAdClient_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    
			    {
				    
					
                        // The rewarded video client is pushed by its run-time value, so Lua sees
                        // it as whatever object the factory built.
                        AnyThinkAds.Common.IATRewardedVideoAdClient gen_ret = AnyThinkAds.ATAdsClientFactory.BuildRewardedVideoAdClient(  );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_BuildSDKAPIClient_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    
			    {
				    
					
                        // The SDK API client is built and returned the same way; returning 1 below
                        // hands exactly this value back to Lua.
                        AnyThinkAds.Common.IATSDKAPIClient gen_ret = AnyThinkAds.ATAdsClientFactory.BuildSDKAPIClient(  );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				// As in every wrapper here, the exception text is appended to the message so the
				// Lua error shows the C# failure.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		
		
		
		
    }
}
