/*
 * Lets Lua drive Runtime's timing API: an Update call plus scheduling methods that take Lua
 * functions as UnityAction delegates. Those methods hand back a TimeOut, a Period or a delegate,
 * which is pushed to Lua for the caller to keep. SetTimeOut is the only member with overload
 * selection, choosing by argument count and Lua types. The other methods read their arguments by
 * position without type checks. No properties are exposed, instances come from a constructor that
 * takes no arguments, and C# exceptions are raised as Lua errors.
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
    public class RuntimeWrap 
    {
        
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Runtime);
			// The 0, 6, 0, 0 arguments line up with the six methods below and the absence of
			// metamethods, getters and setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "NextTick", _m_NextTick);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTimeOut", _m_SetTimeOut);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Period", _m_Period);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DelayCall", _m_DelayCall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Tick", _m_Tick);
            
			
            
			
            
            
            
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
			    // A stack holding only the class table means the constructor was called with no
			    // arguments, the only form accepted.
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Runtime gen_ret = new Runtime();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            } 
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Runtime constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Update(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
            
			    // Nothing beyond the instance is read, so extra Lua arguments are ignored, and the
			    // call returns no values.
			    gen_to_be_invoked.Update(  );
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_NextTick(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    
                    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
                    // GetDelegate turns the Lua function in slot 2 into a UnityAction that calls
                    // back into Lua when Runtime invokes it.
                    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    
			        gen_to_be_invoked.NextTick( _call );
            

                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetTimeOut(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                // The count includes the instance: rt:SetTimeOut(f, 1.5, 3) gives 4 and
                // rt:SetTimeOut(f, 1.5) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The four-value form is tested first, and both trailing values must be actual Lua
                // numbers. A time passed as the string "1.5" fails this test and every other,
                // ending in the error below, whereas Period and DelayCall coerce with
                // lua_tonumber.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
                {
                    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
                    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    int _period = LuaAPI.xlua_tointeger(L, 4);
                    
                    TimeOut gen_ret = gen_to_be_invoked.SetTimeOut( _call, _time, _period );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // With no period argument, the two-parameter SetTimeOut overload is called
                // instead.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
                    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    TimeOut gen_ret = gen_to_be_invoked.SetTimeOut( _call, _time );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            
            
            // Reached when neither shape matches, for example rt:SetTimeOut(f) with a stack of 2,
            // or a fifth argument.
            return LuaAPI.luaL_error(L, "invalid arguments to Runtime.SetTimeOut!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Period(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
                // The per-step callback, finish callback and time must come in slots 2, 3 and 4 in
                // that order. The time is not type-checked, so a non-numeric value becomes 0.
                UnityEngine.Events.UnityAction<float> _call = translator.GetDelegate<UnityEngine.Events.UnityAction<float>>(L, 2);
                UnityEngine.Events.UnityAction<bool> _finish = translator.GetDelegate<UnityEngine.Events.UnityAction<bool>>(L, 3);
                float _time = (float)LuaAPI.lua_tonumber(L, 4);
                
			        Period gen_ret = gen_to_be_invoked.Period( _call, _finish, _time );
                    // The Period object is pushed back as a C# object, giving Lua one result to
                    // hold on to.
                    translator.Push(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DelayCall(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    
                    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
                    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
			            // The UnityAction returned by DelayCall is handed back to Lua through the
			            // translator as the single result.
			            UnityEngine.Events.UnityAction gen_ret = gen_to_be_invoked.DelayCall( _call, _time );
                        translator.Push(L, gen_ret);
                    

                    
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Tick(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    
                    Runtime gen_to_be_invoked = (Runtime)translator.FastGetCSObj(L, 1);
                    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    
			            // Tick takes only the callback after the instance and, like SetTimeOut,
			            // returns a TimeOut that is pushed to Lua. Any extra arguments are
			            // ignored.
			            TimeOut gen_ret = gen_to_be_invoked.Tick( _call );
                        translator.Push(L, gen_ret);
                    

                    
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
		
		
		
		
    }
}
