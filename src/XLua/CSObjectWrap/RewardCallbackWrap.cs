/*
 * Exposes the RewardCallback class to Lua. __Register fills the instance's method table with eight
 * ad-event callbacks and a read/write `loading` property. It then registers the class with a
 * constructor that takes no arguments. Each wrapper looks up the translator for the calling Lua
 * state, takes the RewardCallback instance from stack slot 1, and converts the remaining Lua
 * arguments by fixed position. It then calls the method or field of the same name. Any C#
 * exception is turned into a Lua error. __Register has to run on a Lua state before Lua can reach
 * any of these functions there.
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
    public class RewardCallbackWrap 
    {
        
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(RewardCallback);
			// The 0, 8, 1, 1 arguments line up with the zero metamethods, eight methods, one
			// getter and one setter registered below, so keep them in step when members are added
			// or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 1, 1);
			
			
			// Lua calls these with colon syntax, for example cb:onRewardedVideoAdLoaded("p1"),
			// which puts the instance at stack index 1 and the placement id at index 2, the layout
			// every method wrapper below reads.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdLoaded", _m_onRewardedVideoAdLoaded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdLoadFail", _m_onRewardedVideoAdLoadFail);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayStart", _m_onRewardedVideoAdPlayStart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayEnd", _m_onRewardedVideoAdPlayEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayFail", _m_onRewardedVideoAdPlayFail);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayClosed", _m_onRewardedVideoAdPlayClosed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onRewardedVideoAdPlayClicked", _m_onRewardedVideoAdPlayClicked);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "onReward", _m_onReward);
            
			
            
			// The same name is registered as both getter and setter, so Lua reads cb.loading and
			// assigns cb.loading = true as if it were a plain field.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "loading", _g_get_loading);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "loading", _s_set_loading);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Installing __CreateInstance as the class constructor is what lets Lua write
		    // CS.RewardCallback() to get a new instance.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
        
		
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // A stack top of 1 means the class table itself is the only value, so the
			    // constructor received no arguments. Any extra argument skips this branch and ends
			    // in the invalid-arguments error below.
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    RewardCallback gen_ret = new RewardCallback();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            } 
            catch(Exception gen_e) {
                // Catching here keeps a C# exception from unwinding into the native Lua caller and
                // raises it as a Lua error carrying the exception text. Every wrapper in this file
                // ends the same way.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to RewardCallback constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdLoaded(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
            
			    gen_to_be_invoked.onRewardedVideoAdLoaded( _placementId );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 tells Lua that the call yields no values, matching the callback's void
            // result.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdLoadFail(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                // Placement id, code and message are read from slots 2, 3 and 4 with no type
                // check, so a number such as 404 reaches the callback as the string "404".
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _code = LuaAPI.lua_tostring(L, 3);
                string _message = LuaAPI.lua_tostring(L, 4);
            
			    gen_to_be_invoked.onRewardedVideoAdLoadFail( _placementId, _code, _message );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayStart(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                // The callback info in slot 3 goes through the translator's general object
                // conversion, unlike the strings, which are read straight off the stack.
                AnyThinkAds.Api.ATCallbackInfo _callbackInfo = (AnyThinkAds.Api.ATCallbackInfo)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATCallbackInfo));
            
			    gen_to_be_invoked.onRewardedVideoAdPlayStart( _placementId, _callbackInfo );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayEnd(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                AnyThinkAds.Api.ATCallbackInfo _callbackInfo = (AnyThinkAds.Api.ATCallbackInfo)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATCallbackInfo));
            
			    gen_to_be_invoked.onRewardedVideoAdPlayEnd( _placementId, _callbackInfo );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayFail(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                string _code = LuaAPI.lua_tostring(L, 3);
                string _message = LuaAPI.lua_tostring(L, 4);
            
			    gen_to_be_invoked.onRewardedVideoAdPlayFail( _placementId, _code, _message );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayClosed(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                // lua_toboolean follows Lua truthiness: only nil, false or an absent argument give
                // false, so passing 0 or "" still delivers isReward = true.
                bool _isReward = LuaAPI.lua_toboolean(L, 3);
                // Because isReward occupies slot 3, the callback info for this event comes from
                // slot 4, one later than in the other play callbacks.
                AnyThinkAds.Api.ATCallbackInfo _callbackInfo = (AnyThinkAds.Api.ATCallbackInfo)translator.GetObject(L, 4, typeof(AnyThinkAds.Api.ATCallbackInfo));
            
			    gen_to_be_invoked.onRewardedVideoAdPlayClosed( _placementId, _isReward, _callbackInfo );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onRewardedVideoAdPlayClicked(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                AnyThinkAds.Api.ATCallbackInfo _callbackInfo = (AnyThinkAds.Api.ATCallbackInfo)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATCallbackInfo));
            
			    gen_to_be_invoked.onRewardedVideoAdPlayClicked( _placementId, _callbackInfo );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onReward(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                string _placementId = LuaAPI.lua_tostring(L, 2);
                AnyThinkAds.Api.ATCallbackInfo _callbackInfo = (AnyThinkAds.Api.ATCallbackInfo)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATCallbackInfo));
            
			    gen_to_be_invoked.onReward( _placementId, _callbackInfo );
            
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_loading(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
                // The getter pushes exactly one boolean, which is why it returns 1.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.loading);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_loading(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    RewardCallback gen_to_be_invoked = (RewardCallback)translator.FastGetCSObj(L, 1);
				// The same truthiness applies here: cb.loading = 0 stores true, while cb.loading =
				// nil stores false.
				gen_to_be_invoked.loading = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
		
		
		
    }
}
