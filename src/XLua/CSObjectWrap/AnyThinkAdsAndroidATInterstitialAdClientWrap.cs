/*
 * Binds ATInterstitialAdClient to Lua through xLua. Running __Register against a Lua state L adds
 * a constructor and sixteen instance methods under the names scripts call. Each wrapper gets its
 * state's ObjectTranslator from the pool, takes the receiver from stack slot 1 and its arguments
 * from later slots, and calls the C# method. It then pushes back the string or boolean result
 * where there is one. No instance wrapper checks the argument count or slot types, and any C#
 * exception is raised as a Lua error.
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
    public class AnyThinkAdsAndroidATInterstitialAdClientWrap
    {
        /// <summary>
        /// Registration runs in two bracketed phases, the instance side first and the class side
        /// second. RegisterFunc calls have to stay between BeginObjectRegister and
        /// EndObjectRegister, and class-side additions between BeginClassRegister and
        /// EndClassRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is looked up for this L, and each wrapper below repeats the lookup on
			// every call.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AnyThinkAds.Android.ATInterstitialAdClient);
			// The counts after translator are metamethods, methods, getters and setters for
			// instances. The 16 matches the RegisterFunc calls that follow, so adding or removing
			// a method means updating it.
			Utils.BeginObjectRegister(type, L, translator, 0, 16, 0, 0);
			
			
            // Lua looks each method up by this string, so the key here, not the C# name, is what
            // scripts must write, as in obj:loadInterstitialAd(a, b).
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadInterstitialAd", _m_loadInterstitialAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setListener", _m_setListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "hasInterstitialAdReady", _m_hasInterstitialAdReady);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "checkAdStatus", _m_checkAdStatus);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "showInterstitialAd", _m_showInterstitialAd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "cleanCache", _m_cleanCache);
            // These two keys must be called by exactly the spellings shown, because the string is
            // the lookup key.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onApplicationForces", _m_onApplicationForces);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onApplicationPasue", _m_onApplicationPasue);
            // The onInterstitial... entries are exposed like the others, so Lua can call them
            // directly with string arguments.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdLoaded", _m_onInterstitialAdLoaded);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdLoadFail", _m_onInterstitialAdLoadFail);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdVideoStart", _m_onInterstitialAdVideoStart);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdVideoEnd", _m_onInterstitialAdVideoEnd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdVideoError", _m_onInterstitialAdVideoError);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdClose", _m_onInterstitialAdClose);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdClicked", _m_onInterstitialAdClicked);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onInterstitialAdShow", _m_onInterstitialAdShow);
			
			
			// Passing null for the indexer, new-indexer, base-type and array hooks leaves those
			// features unset by this wrapper.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the function that runs when Lua calls the class, and the
		    // trailing zeros register no static getters or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute marks the method as a reverse P/Invoke target, which ahead-of-time builds
		/// such as IL2CPP need before passing it to native Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table goes through __call, which puts the table itself in slot
                // 1, so a no-argument call shows a count of 1. For example,
                // ATInterstitialAdClient() builds an instance, while ATInterstitialAdClient(x)
                // gives 2 and reaches the invalid-arguments error.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1)
                {
                    
					{
						AnyThinkAds.Android.ATInterstitialAdClient gen_ret = new AnyThinkAds.Android.ATInterstitialAdClient();
				        // The new object is handed to Lua, and returning 1 makes it the single
				        // result.
				        translator.Push(L, gen_ret);
				        return 1;
					}
                }
				
			} catch(System.Exception gen_e) {
				// Any C# exception, including one from the constructor, becomes a Lua error whose
				// message contains the exception's full text.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the count is not 1. It raises a Lua error, so no value actually
            // reaches the caller.
            return LuaAPI.luaL_error(L, "invalid arguments to AnyThinkAds.Android.ATInterstitialAdClient constructor!");
        }
        
		
        
		
        
        
        
        
        
        
        /// <summary>
        /// Expects colon syntax, obj:loadInterstitialAd(a, b), with the receiver in slot 1 and
        /// strings in slots 2 and 3. The count is not checked, so missing arguments read as null
        /// and extra ones are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_loadInterstitialAd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // FastGetCSObj reads the object behind slot 1. An object of another type fails the
                // cast, and a null receiver throws at the call; both end in the catch as a Lua
                // error.
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // lua_tostring gives the string form of a Lua number and null for nil, an
                    // absent slot, or a value that is neither a string nor a number.
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.loadInterstitialAd( p0, p1 );
                    
                    
                    
                    // Returning 0 means the call produces no results for Lua.
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Slot 2 is converted by the translator toward ATInterstitialAdListener and then cast, and
        /// a failed cast throws into the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setListener(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    AnyThinkAds.Api.ATInterstitialAdListener p0 = (AnyThinkAds.Api.ATInterstitialAdListener)translator.GetObject(L, 2, typeof(AnyThinkAds.Api.ATInterstitialAdListener));
                    
                    // The converted value is passed on unchanged, so a nil from Lua reaches
                    // setListener as whatever the translator produced.
                    gen_to_be_invoked.setListener( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads one string from slot 2 and returns exactly one value, a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_hasInterstitialAdReady(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.hasInterstitialAdReady( p0 );
                        // The C# bool becomes a Lua boolean, so a script can test it directly, as
                        // in if obj:hasInterstitialAdReady(id) then ... end. The return of 1 makes
                        // it the single result.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads one string from slot 2 and returns one value: the string checkAdStatus reports.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_checkAdStatus(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                        string gen_ret = gen_to_be_invoked.checkAdStatus( p0 );
                        // The string goes onto the stack, and the return of 1 below tells Lua to
                        // take it as the call's result.
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Unlike showBannerAd in the banner wrapper, this has one signature and no type checks.
        /// Slots 2 and 3 are read as strings whatever their Lua type, so a table there arrives as
        /// null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_showInterstitialAd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.showInterstitialAd( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards the string in slot 2 to cleanCache. A number such as 7 arrives as "7", and nil
        /// arrives as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_cleanCache(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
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
        /// Forwards one string from slot 2 to onApplicationForces and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onApplicationForces(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    // Extra Lua arguments are ignored, and a missing argument arrives here as
                    // null.
                    gen_to_be_invoked.onApplicationForces( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one string from slot 2 to onApplicationPasue and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onApplicationPasue(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.onApplicationPasue( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua invoke onInterstitialAdLoaded directly with the string in slot 2. The wrapper
        /// adds only argument conversion and the mapping of exceptions to Lua errors.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdLoaded(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.onInterstitialAdLoaded( p0 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4. With fewer Lua arguments the rest arrive as null,
        /// so obj:onInterstitialAdLoadFail("x") calls it with ("x", null, null).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdLoadFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    string p2 = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.onInterstitialAdLoadFail( p0, p1, p2 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two strings from slots 2 and 3 are forwarded to onInterstitialAdVideoStart, and the call
        /// returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdVideoStart(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onInterstitialAdVideoStart( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as the video-start wrapper: two strings, no count check, no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdVideoEnd(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onInterstitialAdVideoEnd( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4 for onInterstitialAdVideoError; absent trailing
        /// values arrive as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdVideoError(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    string p2 = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.onInterstitialAdVideoError( p0, p1, p2 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards slots 2 and 3 to onInterstitialAdClose as strings, so a nil in either arrives
        /// as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdClose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onInterstitialAdClose( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards two strings to onInterstitialAdClicked and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdClicked(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onInterstitialAdClicked( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards two strings from slots 2 and 3 to onInterstitialAdShow. A C# exception from
        /// that call is caught below and raised as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_onInterstitialAdShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                AnyThinkAds.Android.ATInterstitialAdClient gen_to_be_invoked = (AnyThinkAds.Android.ATInterstitialAdClient)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string p0 = LuaAPI.lua_tostring(L, 2);
                    string p1 = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.onInterstitialAdShow( p0, p1 );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
		
		
		
    }
}
