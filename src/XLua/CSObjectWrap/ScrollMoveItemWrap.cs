/*
 * Exposes ScrollMoveItem to Lua through xLua. __Register fills the instance tables with three
 * methods and a Mono getter and setter, then gives the class table __CreateInstance as its
 * constructor. Each remaining static function is a callback that Lua calls with the object in
 * stack slot 1. Every callback finds the ObjectTranslator for the calling Lua state, reads its
 * arguments from the stack, calls the C# member, and turns any exception into a Lua error so it
 * does not cross the native boundary.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class ScrollMoveItemWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(ScrollMoveItem);
            // The counts 0, 3, 1, 1 size the metamethod, method, getter and setter tables for the
            // three methods and the single Mono property registered below. While these tables are
            // open, the method, getter and setter tables sit at stack indexes -3, -2 and -1, which
            // is why each RegisterFunc names one of those indexes.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 1, -1);

            Utils.RegisterFunc(L, -3, "Init", new LuaCSFunction(_m_Init));
            Utils.RegisterFunc(L, -3, "Remove", new LuaCSFunction(_m_Remove));
            Utils.RegisterFunc(L, -3, "ItemUpdate", new LuaCSFunction(_m_ItemUpdate));

            Utils.RegisterFunc(L, -2, "Mono", new LuaCSFunction(_g_get_Mono));

            Utils.RegisterFunc(L, -1, "Mono", new LuaCSFunction(_s_set_Mono));

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua reaches the constructor with the class table as the only stack value, so a
                // top of 1 means no arguments were passed; any extra argument skips this branch
                // and ends in the error after the try.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    ScrollMoveItem item = new ScrollMoveItem();
                    translator.Push(L, item);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollMoveItem constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                // Slot 1 is the receiver of a colon call such as item:Init(id). If that value is
                // not a ScrollMoveItem, the cast throws and the catch below reports it as a Lua
                // error.
                ScrollMoveItem self = (ScrollMoveItem)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                int computeId = LuaAPI.xlua_tointeger(L, 2);
                self.Init(computeId);
                // Returning 0 tells Lua the call leaves no results on the stack.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Remove(IntPtr L)
        {
            try
            {
                ScrollMoveItem self = (ScrollMoveItem)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                self.Remove();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ItemUpdate(IntPtr L)
        {
            try
            {
                ScrollMoveItem self = (ScrollMoveItem)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                int cid = LuaAPI.xlua_tointeger(L, 2);
                self.ItemUpdate(cid);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_Mono(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMoveItem self = (ScrollMoveItem)translator.FastGetCSObj(L, 1);
                // Push wraps the VariableArray reference for Lua, and the 1 returned after the try
                // tells Lua that one result is waiting on the stack.
                translator.Push(L, self.Mono);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_Mono(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMoveItem self = (ScrollMoveItem)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward VariableArray, and the cast then fixes the type
                // of the value stored in Mono.
                self.Mono = (Loxodon.Framework.Views.Variables.VariableArray)translator.GetObject(L, 2, typeof(Loxodon.Framework.Views.Variables.VariableArray));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
