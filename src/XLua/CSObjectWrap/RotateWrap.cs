/*
 * Makes Rotate constructible from Lua with no arguments and exposes its Speed as a read/write
 * number property, with no methods registered. Each accessor takes the instance from stack slot 1
 * and turns C# exceptions into Lua errors.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using UnityEngine;
using XLua;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class RotateWrap 
    {
        
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Rotate);
			// The 0, 0, 1, 1 arguments line up with no metamethods, no methods, one getter and one
			// setter registered below.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1);
			
			
			
            
            
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Speed", _g_get_Speed);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Speed", _s_set_Speed);
            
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
			    // Only the class table is on the stack when Rotate is constructed with no
			    // arguments; any extra argument falls through to the invalid-arguments error.
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Rotate gen_ret = new Rotate();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            } 
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Rotate constructor!");
            
        }
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Speed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Rotate gen_to_be_invoked = (Rotate)translator.FastGetCSObj(L, 1);
                // Speed is widened to a Lua number, and the single pushed value is why the getter
                // returns 1.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Speed);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Speed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Rotate gen_to_be_invoked = (Rotate)translator.FastGetCSObj(L, 1);
				// lua_tonumber yields 0 for a value it cannot convert, so r.Speed = "fast" stores
				// 0 instead of failing, while "2" stores 2. The double is then narrowed to float,
				// so 0.1 is kept as about 0.100000001.
				gen_to_be_invoked.Speed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
		
		
		
    }
}
