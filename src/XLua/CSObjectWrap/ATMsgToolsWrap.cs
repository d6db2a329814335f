/*
 * Exposes ATMsgTools to Lua through xLua: __Register fills an instance metatable with the two
 * printing methods and a class table whose call creates an instance in __CreateInstance. Each
 * callback looks up the ObjectTranslator for the Lua state, reads its arguments from fixed stack
 * slots, calls the C# method and turns any C# exception into a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class ATMsgToolsWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ATMsgTools);
			// The 2 sizes the method table for the two instance functions registered just below;
			// the other counts are zero because no metamethods, getters or setters are added.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "printLogI", _m_printLogI);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "printMsg", _m_printMsg);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 1 is a size hint for the class table, which receives no static functions here,
		    // only the constructor callback.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Exactly one stack value is accepted, the class table the call was made on, so
				// passing any constructor argument from Lua skips this branch and ends in the
				// invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					ATMsgTools gen_ret = new ATMsgTools();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to ATMsgTools constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_printLogI(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    // Slot 1 holds the receiver, so Lua must call this with colon syntax such as
			    // tools:printLogI(text); the text itself comes from slot 2.
			    ATMsgTools gen_to_be_invoked = (ATMsgTools)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _logStr = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.printLogI( _logStr );
                    
                    // Returning 0 tells Lua that nothing was pushed as a result.
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_printMsg(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    ATMsgTools gen_to_be_invoked = (ATMsgTools)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _content = LuaAPI.lua_tostring(L, 2);
                    
                    // Same shape as printLogI: receiver from slot 1, string from slot 2, no Lua
                    // results.
                    gen_to_be_invoked.printMsg( _content );
                    
                    return 0;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		
		
		
		
		
    }
}
