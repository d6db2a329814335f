/*
 * Exposes AddressablesExtensions' static helpers to Lua on the class table. Asset references from
 * Lua are converted by the translator into an IEnumerable, and the AsyncOperationHandle results
 * are pushed back as values Lua can hold and later pass to the release wrapper. The
 * dependency-download wrapper accepts its auto-release flag as optional, passing false when Lua
 * leaves it out, and rejects any other argument shape with an invalid-arguments error.
 */
using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AddressablesExtensionsWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AddressablesExtensions);
			// All instance counts are zero: an AddressablesExtensions object created from Lua
			// carries no methods, and the helpers are reached only through the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 4 is a size hint one above the three static functions registered below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddressablesGetDownloadSizeAsync", _m_AddressablesGetDownloadSizeAsync_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddressablesDownloadDependenciesAsync", _m_AddressablesDownloadDependenciesAsync_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddressablesRelease", _m_AddressablesRelease_xlua_st_);
            
			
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
					
					AddressablesExtensions gen_ret = new AddressablesExtensions();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to AddressablesExtensions constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddressablesGetDownloadSizeAsync_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                {
                    // GetObject converts slot 1 to IEnumerable before the cast, so Lua passes the
                    // collection of references as the first and only argument.
                    System.Collections.IEnumerable _assetReferences = (System.Collections.IEnumerable)translator.GetObject(L, 1, typeof(System.Collections.IEnumerable));
                    
                        UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<long> gen_ret = AddressablesExtensions.AddressablesGetDownloadSizeAsync( _assetReferences );
                        // The generic handle is pushed through the translator so Lua gets a handle
                        // object as its single result and can query or release it later.
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddressablesDownloadDependenciesAsync_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
			    
			    // Two shapes are accepted: (references, merge mode, boolean) and (references,
			    // merge mode); any other count falls through to the error.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 3 must be a real Lua boolean: AddressablesDownloadDependenciesAsync(refs,
                // mode, 1) has a count of 3 but fails this test, and the second branch needs a
                // count of 2, so that call ends in the invalid-arguments error.
                if(gen_param_count == 3&& translator.Assignable<System.Collections.IEnumerable>(L, 1)&& translator.Assignable<UnityEngine.AddressableAssets.Addressables.MergeMode>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    System.Collections.IEnumerable _assetReferences = (System.Collections.IEnumerable)translator.GetObject(L, 1, typeof(System.Collections.IEnumerable));
                    // Assignable has already confirmed slot 2 can convert to MergeMode, so this
                    // Get reads it into the local enum value.
                    UnityEngine.AddressableAssets.Addressables.MergeMode _mergeMode;translator.Get(L, 2, out _mergeMode);
                    bool _autoReleaseHandle = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle gen_ret = AddressablesExtensions.AddressablesDownloadDependenciesAsync( _assetReferences, _mergeMode, _autoReleaseHandle );
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<System.Collections.IEnumerable>(L, 1)&& translator.Assignable<UnityEngine.AddressableAssets.Addressables.MergeMode>(L, 2))
                {
                    System.Collections.IEnumerable _assetReferences = (System.Collections.IEnumerable)translator.GetObject(L, 1, typeof(System.Collections.IEnumerable));
                    UnityEngine.AddressableAssets.Addressables.MergeMode _mergeMode;translator.Get(L, 2, out _mergeMode);
                    
                        // Leaving the flag out from Lua is the same as passing false in the
                        // three-argument form.
                        UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle gen_ret = AddressablesExtensions.AddressablesDownloadDependenciesAsync( _assetReferences, _mergeMode, false );
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
		    
            return LuaAPI.luaL_error(L, "invalid arguments to AddressablesExtensions.AddressablesDownloadDependenciesAsync!");
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddressablesRelease_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                {
                    // Slot 1 is expected to hold a handle previously pushed to Lua, for example
                    // one returned by the two async wrappers above; it is read into a non-generic
                    // AsyncOperationHandle.
                    UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle __handle;translator.Get(L, 1, out __handle);
                    
                    AddressablesExtensions.AddressablesRelease( __handle );
                    
                    // Returning 0 means Lua gets no result back from the release call.
                    return 0;
                }
                
            
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		
		
		
		
    }
}
