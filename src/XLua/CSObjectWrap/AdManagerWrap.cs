/*
 * Exposes AdManager's static API to Lua as functions on the class table, so Lua calls them with
 * dot syntax and arguments start at stack slot 1. Lua functions are converted into C# delegates
 * before being handed over, and the ad-showing wrappers choose a C# overload from the argument
 * count and the Lua types, raising an invalid-arguments error when nothing matches. Results from
 * C# are pushed back as a Lua integer or boolean; void calls push nothing. Any C# exception
 * becomes a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AdManagerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AdManager);
			// All instance counts are zero and nothing is registered between Begin and End, so an
			// AdManager object created from Lua exposes none of these functions.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 10 is a size hint one above the nine static functions registered below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 10, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetAdEvent", _m_SetAdEvent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SendAdEvent", _m_SendAdEvent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "InitSDK", _m_InitSDK_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DoUpdate", _m_DoUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowBannerAd", _m_ShowBannerAd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "HideBannerAd", _m_HideBannerAd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowInterstitalAd", _m_ShowInterstitalAd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowRewardAd", _m_ShowRewardAd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "HasReward", _m_HasReward_xlua_st_);
            
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only one stack value, the class table itself, is allowed, so AdManager() called
				// with any argument reaches the constructor error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					AdManager gen_ret = new AdManager();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AdManager constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetAdEvent_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    // GetDelegate wraps the Lua function in slot 1 as an Action<int>, so the C#
                    // side can later invoke it with an int argument.
                    System.Action<int> _action = translator.GetDelegate<System.Action<int>>(L, 1);
                    
                    AdManager.SetAdEvent( _action );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				// Exceptions thrown inside SetAdEvent itself are caught here as well and reported
				// to Lua as an error rather than crashing the host.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SendAdEvent_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
                    // The event type is taken as an integer from slot 1; no arity check is made,
                    // so extra values on the stack are ignored.
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    
                    AdManager.SendAdEvent( _type );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitSDK_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
                    AdManager.InitSDK(  );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DoUpdate_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
                    AdManager.DoUpdate(  );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowBannerAd_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
                    AdManager.ShowBannerAd(  );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HideBannerAd_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
                    AdManager.HideBannerAd(  );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowInterstitalAd_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    // The argument count selects the overload: two values (function, then string or
			    // nil), one function, or nothing at all.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 may be nil as well as a string, so ShowInterstitalAd(fn, nil) still takes
                // this branch; ShowInterstitalAd(fn, 5) has a count of 2 but a number in slot 2,
                // so no branch matches and the invalid-arguments error at the end is raised.
                if(gen_param_count == 2&& translator.Assignable<System.Action>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    System.Action _action = translator.GetDelegate<System.Action>(L, 1);
                    string _pid = LuaAPI.lua_tostring(L, 2);
                    
                    AdManager.ShowInterstitalAd( _action, _pid );
                    
                    return 0;
                }
                // Assignable checks that slot 1 can become a System.Action before GetDelegate
                // converts it; a non-function here also falls through to the error.
                if(gen_param_count == 1&& translator.Assignable<System.Action>(L, 1))
                {
                    System.Action _action = translator.GetDelegate<System.Action>(L, 1);
                    
                    AdManager.ShowInterstitalAd( _action );
                    
                    return 0;
                }
                // With no arguments the parameterless overload is used, so the callback and
                // placement id are left to whatever defaults it applies.
                if(gen_param_count == 0)
                {
                    
                    AdManager.ShowInterstitalAd(  );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
		    
            // Reached when more than two values are passed, or when a count matches but one of its
            // type checks fails.
            return LuaAPI.luaL_error(L, "invalid arguments to AdManager.ShowInterstitalAd!");
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowRewardAd_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    // Same count-based overload choice as ShowInterstitalAd, except the callback must
			    // convert to Action<int>.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<System.Action<int>>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    System.Action<int> _action = translator.GetDelegate<System.Action<int>>(L, 1);
                    string _pid = LuaAPI.lua_tostring(L, 2);
                    
                        int gen_ret = AdManager.ShowRewardAd( _action, _pid );
                        // The int result is pushed as a Lua integer and the wrapper returns 1, so
                        // Lua receives it as the call's single return value.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<System.Action<int>>(L, 1))
                {
                    System.Action<int> _action = translator.GetDelegate<System.Action<int>>(L, 1);
                    
                        int gen_ret = AdManager.ShowRewardAd( _action );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                // Every matched branch returns 1, so a successful call from Lua always yields one
                // integer.
                if(gen_param_count == 0)
                {
                    
                        int gen_ret = AdManager.ShowRewardAd(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
		    
            return LuaAPI.luaL_error(L, "invalid arguments to AdManager.ShowRewardAd!");
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HasReward_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
					
                        bool gen_ret = AdManager.HasReward(  );
                        // Pushed as a Lua boolean, so Lua receives true or false as the single
                        // result.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		
		
		
		
    }
}
