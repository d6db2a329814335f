/*
 * Exposes AnalyticsUtil's static functions to Lua on the class table, called with dot syntax. The
 * initialisation wrapper takes no arguments, while the other chooses between a one-string and a
 * two-string C# overload from the argument count, treating nil as an acceptable string. Anything
 * that matches no overload, and any C# exception, is reported to Lua as an error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AnalyticsUtilWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnalyticsUtil);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 3 is a size hint one above the two static functions registered below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "InitAnalytics", _m_InitAnalytics_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AnyThinkADK", _m_AnyThinkADK_xlua_st_);
            
			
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
					
					AnalyticsUtil gen_ret = new AnalyticsUtil();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AnalyticsUtil constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitAnalytics_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
                {
                    // No stack values are read, so any arguments Lua passes are ignored.
                    AnalyticsUtil.InitAnalytics(  );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AnyThinkADK_xlua_st_(RealStatePtr L)
        {
		    try {
            
            
            
			    
			    // The count alone separates the two overloads, since both accept only strings or
			    // nil.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Nil passes as a string, so AnyThinkADK(nil) reaches the one-parameter overload.
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _location = LuaAPI.lua_tostring(L, 1);
                    
                    AnalyticsUtil.AnyThinkADK( _location );
                    
                    return 0;
                }
                // Each of the two slots is checked separately: AnyThinkADK("a", 3) has a count of
                // 2 but a number in slot 2, so this branch is skipped.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _location = LuaAPI.lua_tostring(L, 1);
                    string _livemode = LuaAPI.lua_tostring(L, 2);
                    
                    AnalyticsUtil.AnyThinkADK( _location, _livemode );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
		    
            // Reached for zero or more than two arguments, or when an argument is neither a string
            // nor nil.
            return LuaAPI.luaL_error(L, "invalid arguments to AnalyticsUtil.AnyThinkADK!");
        }
        
		
		
		
		
    }
}
