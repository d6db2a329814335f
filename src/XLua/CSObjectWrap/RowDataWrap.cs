/*
 * Exposes RowData to Lua as six typed lookups by string key, plus its datas list and keys
 * dictionary as read/write properties. Each lookup reads the instance from slot 1 and the key from
 * slot 2, then calls the matching RowData method. It pushes the result in the Lua form for that C#
 * type: an integer, string, number, boolean, Vector2 value or string array. Instances come from a
 * constructor that takes no arguments, and __Register must run on a Lua state first. Every wrapper
 * turns a C# exception into a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System.Collections.Generic;
using System;
using UnityEngine;
using XLua;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class RowDataWrap 
    {
        
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(RowData);
			// The 0, 6, 2, 2 arguments line up with no metamethods, six lookup methods, and two
			// getters and two setters for datas and keys.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 2, 2);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetInt", _m_GetInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetString", _m_GetString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFloat", _m_GetFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBool", _m_GetBool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetVector2", _m_GetVector2);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetStringArray", _m_GetStringArray);
            
			
            
			// datas and keys are each registered as both getter and setter, so Lua reads and
			// assigns row.datas and row.keys like plain fields.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "datas", _g_get_datas);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "keys", _g_get_keys);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "datas", _s_set_datas);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "keys", _s_set_keys);
            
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
			    // Constructing with any argument beyond the class table falls through to the
			    // invalid-arguments error.
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    RowData gen_ret = new RowData();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            } 
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to RowData constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetInt(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                // The key is read with lua_tostring, so a numeric key such as 5 reaches GetInt as
                // the string "5". The same key handling applies to every lookup below.
                string _key = LuaAPI.lua_tostring(L, 2);
                
			        int gen_ret = gen_to_be_invoked.GetInt( _key );
                    // The int result is pushed as an integer value, giving one result and a return
                    // of 1.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                // Whatever GetInt throws for a key it cannot serve surfaces in Lua as an error
                // with the exception text, not as a nil result.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetString(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                string _key = LuaAPI.lua_tostring(L, 2);
                
			        string gen_ret = gen_to_be_invoked.GetString( _key );
                    LuaAPI.lua_pushstring(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetFloat(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                string _key = LuaAPI.lua_tostring(L, 2);
                
			        float gen_ret = gen_to_be_invoked.GetFloat( _key );
                    // The float is widened for Lua, so a stored 0.1f shows up in Lua as about
                    // 0.100000001.
                    LuaAPI.lua_pushnumber(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetBool(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                string _key = LuaAPI.lua_tostring(L, 2);
                
			        bool gen_ret = gen_to_be_invoked.GetBool( _key );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetVector2(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                string _key = LuaAPI.lua_tostring(L, 2);
                
			        UnityEngine.Vector2 gen_ret = gen_to_be_invoked.GetVector2( _key );
                    // Vector2 is a struct, so Lua receives a copy. Changing its x from Lua does
                    // not alter anything held by the row.
                    translator.PushUnityEngineVector2(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetStringArray(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                string _key = LuaAPI.lua_tostring(L, 2);
                
			        string[] gen_ret = gen_to_be_invoked.GetStringArray( _key );
                    // The string array goes through the general object push, so Lua gets the C#
                    // array object rather than the return of a separate lookup each time it
                    // indexes it.
                    translator.Push(L, gen_ret);
            

            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_datas(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                // The list is pushed as the same object the row holds, so adding to it from Lua
                // changes the row's datas directly.
                translator.Push(L, gen_to_be_invoked.datas);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_keys(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.keys);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_datas(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
				// Assignment replaces the whole list reference. The value in slot 2 is converted
				// by the translator and then cast to List<string>.
				gen_to_be_invoked.datas = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_keys(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    RowData gen_to_be_invoked = (RowData)translator.FastGetCSObj(L, 1);
				// keys is replaced on its own. Nothing here checks it against the current datas,
				// so code that swaps one must keep the two consistent itself.
				gen_to_be_invoked.keys = (System.Collections.Generic.Dictionary<string, int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, int>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
		
		
		
    }
}
