/*
 * Binds ATBannerAdClient to Lua through xLua. Running __Register against a Lua state L adds a
 * constructor and fourteen instance methods, each keyed by the name scripts will use. Every
 * wrapper gets the ObjectTranslator for its state from the pool and reads the receiver from stack
 * slot 1 and its arguments from later slots. It then calls the C# method and pushes any result
 * back, turning a C# exception into a Lua error. Apart from the constructor, only showBannerAd
 * checks the argument count and types, and it uses them to choose among three overloads.
 */
using System;
using AnyThinkAds.Api;
using AnyThinkAds.Android;
using System.Runtime.CompilerServices;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members: __Register, plus one Lua C function for the constructor and one
    /// for each exposed method.
    /// </summary>
    public class AnyThinkAdsAndroidATBannerAdClientWrap
    {
        /// <summary>
        /// Registration runs in two bracketed phases, the instance side first and the class side
        /// second. Each RegisterFunc call has to stay between BeginObjectRegister and
        /// EndObjectRegister, and anything added for the class table goes between
        /// BeginClassRegister and EndClassRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is looked up for this particular L, and every wrapper below repeats
			// the same lookup on each call instead of keeping a copy.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATBannerAdClient);
			// The arguments after translator are counts of metamethods, methods, getters and
			// setters for instances. The 14 matches the RegisterFunc calls below, so adding or
			// removing a method means changing it to keep them in step.
			Utils.BeginObjectRegister(type, L, translator, 0, 14, 0, 0);
			
			
            // Lua finds each method by this string, as in obj:loadBannerAd(a, b). Renaming an
            // entry here changes the name that scripts must call, whatever the C# method is
            // called.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadBannerAd", _m_loadBannerAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "checkAdStatus", _m_checkAdStatus);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "showBannerAd", _m_showBannerAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanBannerAd", _m_cleanBannerAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "hideBannerAd", _m_hideBannerAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanCache", _m_cleanCache);
            // The on... entries are exposed like the rest, so Lua code can call them directly with
            // string arguments, just as it calls the load and show methods.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerLoaded", _m_onBannerLoaded);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerFailed", _m_onBannerFailed);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerClicked", _m_onBannerClicked);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerShow", _m_onBannerShow);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerClose", _m_onBannerClose);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerAutoRefreshed", _m_onBannerAutoRefreshed);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onBannerAutoRefreshFail", _m_onBannerAutoRefreshFail);
			
			
			// Passing null for the indexer, new-indexer, base-type and array hooks leaves those
			// features unset by this wrapper.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the function that runs when Lua calls the class itself. The
		    // trailing zeros register no static getters or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute marks the static method as a reverse P/Invoke target. Ahead-of-time builds
		/// such as IL2CPP need this before the method can be handed to native Lua as a callback.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua calls the class table through its __call metamethod, which passes the table
                // as the first argument, so a call with no arguments leaves one value on the
                // stack. For example, ATBannerAdClient() gives a top of 1 and builds an instance,
                // while ATBannerAdClient(x) gives 2, skips the branch and ends at the
                // invalid-arguments error.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1)
                {
                    
					{
						AnyThinkAds.Android.ATBannerAdClient gen_ret = new AnyThinkAds.Android.ATBannerAdClient();
				        // The new object is handed to Lua, and returning 1 tells Lua that one
				        // result sits on the stack.
				        translator.Push(L, gen_ret);
				        return 1;
					}
                }
				
			} catch(System.Exception gen_e) {
				// Any C# exception, including one thrown by the constructor, is raised as a Lua
				// error whose message contains the exception's full text.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the count is not 1. This raises a Lua error, so no value actually
            // reaches the caller.
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATBannerAdClient constructor!");
        }
        
		
        
		
        
        
        
        
        
        
        /// <summary>
        /// Expects colon syntax, obj:loadBannerAd(a, b), which puts the receiver in slot 1 and the
        /// two strings in slots 2 and 3. The argument count is never checked: a missing argument
        /// reads as null and extra ones are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_loadBannerAd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // FastGetCSObj reads the C# object behind slot 1. If that object is of another
                // type the cast throws, and a null receiver throws at the call below; both cases
                // end in the catch as a Lua error.
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // lua_tostring turns a Lua number into its string form and gives null for nil
                    // or an absent slot. So loadBannerAd may receive null for either argument, for
                    // example when a script writes obj:loadBannerAd(a) with only one value.
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.loadBannerAd( p0, p1 );
                    
                    
                    
                    // Returning 0 tells Lua the call produces no results, so a script that assigns
                    // from it gets nil.
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads one string from slot 2 and returns exactly one value to Lua: whatever
        /// checkAdStatus reports for that argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_checkAdStatus(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                        string gen_ret = gen_to_be_invoked.checkAdStatus( p0 );
                        // The returned string goes onto the stack, and the return of 1 below makes
                        // it the call's single result.
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua attach a listener. The value in slot 2 is converted by the translator toward
        /// ATBannerAdListener and then cast, and a failed cast throws into the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setListener(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    AnyThinkAds.Api.ATBannerAdListener p0 = (AnyThinkAds.Api.ATBannerAdListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATBannerAdListener));
                    
                    // The converted listener is passed on unchanged, so a nil from Lua reaches
                    // setListener as whatever the translator produced for it.
                    gen_to_be_invoked.setListener( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This is the only overloaded wrapper here. It reads the argument count, with the receiver
        /// included, and tries three signatures in order, running the first whose count and slot
        /// types fit. For example, obj:showBannerAd("a") gives 2 and takes the one-string branch,
        /// while a count of 3 matches nothing and falls through to the error at the end.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_showBannerAd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Nil passes this test but a number does not. obj:showBannerAd(5) has a number in
                // slot 2, so it fails every branch and ends in the invalid-arguments error even
                // though lua_tostring could have converted it.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))) 
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.showBannerAd( p0 );
                    
                    
                    
                    return 0;
                }
                // Since nil passes the string test, obj:showBannerAd("a", nil, "b") takes this
                // three-string overload rather than the ATRect one below, with null as the middle
                // argument.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3))&& (LuaAPI.lua_isnil(L, 4) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4))) 
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    string p2 = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.showBannerAd( p0, p1, p2 );
                    
                    
                    
                    return 0;
                }
                // Runs only when the branch above rejected a four-value call. Assignable first
                // confirms that slot 3 can become an ATRect, and only then does GetObject convert
                // it, so a table or object in slot 3 selects this overload.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<AnyThinkAds.Api.ATRect>(L, 3)&& (LuaAPI.lua_isnil(L, 4) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4))) 
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    AnyThinkAds.Api.ATRect p1 = (AnyThinkAds.Api.ATRect)translator.GetObject(L, 3, typeof(AnyThinkAds.Api.ATRect));
                    string p2 = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.showBannerAd( p0, p1, p2 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised when no overload fits, meaning a count other than 2 or 4, or a slot holding
            // the wrong Lua type.
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATBannerAdClient.showBannerAd!");
        }
        
        /// <summary>
        /// Forwards the string in slot 2 to cleanBannerAd and returns nothing. As with
        /// loadBannerAd, the argument count is not checked.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_cleanBannerAd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // A missing or nil argument arrives here as null.
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.cleanBannerAd( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one string from slot 2 to hideBannerAd and pushes no result. Extra Lua
        /// arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_hideBannerAd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.hideBannerAd( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Passes slot 2 to cleanCache as a string; a number such as 7 arrives as "7".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_cleanCache(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.cleanCache( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua invoke the client's onBannerLoaded directly with the string in slot 2. The
        /// wrapper adds nothing beyond converting the argument and mapping exceptions to Lua
        /// errors.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerLoaded(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.onBannerLoaded( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4. If Lua passes fewer values, the missing ones
        /// arrive as null, so obj:onBannerFailed("x") calls onBannerFailed("x", null, null).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerFailed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    string p2 = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.onBannerFailed( p0, p1, p2 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two strings from slots 2 and 3 are forwarded to onBannerClicked, and the call returns
        /// nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerClicked(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onBannerClicked( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as the clicked wrapper: two strings, no count check, no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onBannerShow( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards slots 2 and 3 to onBannerClose as strings, so a nil in either arrives as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerClose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onBannerClose( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards two strings to onBannerAutoRefreshed and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerAutoRefreshed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onBannerAutoRefreshed( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4 for onBannerAutoRefreshFail; absent trailing
        /// values arrive as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onBannerAutoRefreshFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATBannerAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATBannerAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    string p2 = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.onBannerAutoRefreshFail( p0, p1, p2 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
		
		
		
    }
}
