/*
 * Exposes AddressablesLoader's two static loading helpers to Lua. Each wrapper reads a key string
 * and a Lua function from fixed stack slots (instantiation also takes a parent Transform),
 * converts the function into a UnityAction delegate, and pushes the resulting AsyncOperationHandle
 * back as the single Lua result. There is no overload selection, so each argument is expected in
 * its set position, and any C# exception becomes a Lua error.
 */
using System;
using XLua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.ResourceManagement.AsyncOperations;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AddressablesLoaderWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AddressablesLoader);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 3 is a size hint one above the two static functions registered below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadAsset", _m_LoadAsset_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "InstantiateAsync", _m_InstantiateAsync_xlua_st_);
            
			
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
					
					AddressablesLoader gen_ret = new AddressablesLoader();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AddressablesLoader constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadAsset_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                {
                    // The key comes from slot 1 and the callback from slot 2, so Lua calls this
                    // with dot syntax as LoadAsset(key, fn).
                    string _key = LuaAPI.lua_tostring(L, 1);
                    // GetDelegate turns the Lua function into a UnityAction that receives a
                    // UnityEngine.Object when invoked.
                    UnityEngine.Events.UnityAction<UnityEngine.Object> _callback = translator.GetDelegate<UnityEngine.Events.UnityAction<UnityEngine.Object>>(L, 2);
                    
                        UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.Object> gen_ret = AddressablesLoader.LoadAsset( _key, _callback );
                        // Lua gets the handle back as its single result, independent of whether
                        // the callback has run yet.
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InstantiateAsync_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                {
                    string _key = LuaAPI.lua_tostring(L, 1);
                    // The slot order is key, parent Transform, callback; the parent is converted
                    // through GetObject and cast to Transform.
                    UnityEngine.Transform _parent = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    // The callback for instantiation is typed over GameObject rather than
                    // UnityEngine.Object, so the Lua function receives the created GameObject.
                    UnityEngine.Events.UnityAction<UnityEngine.GameObject> _callBack = translator.GetDelegate<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>(L, 3);
                    
                        UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.GameObject> gen_ret = AddressablesLoader.InstantiateAsync( _key, _parent, _callBack );
                        // The handle pushed here is typed over GameObject and is returned to Lua
                        // as the one result.
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		
		
		
		
    }
}
