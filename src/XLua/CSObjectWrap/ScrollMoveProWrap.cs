/*
 * Exposes the seven P_ properties of ScrollMovePro to Lua as readable and writable fields, with no
 * methods. __Register builds the getter and setter tables plus a class table whose constructor is
 * __CreateInstance. Each getter pushes one value and returns 1, and each setter reads slot 2 and
 * returns 0. Numbers and ints travel as plain Lua numbers, the Vector2 uses the translator's
 * dedicated struct push, and the GameObject, ScrollRect and RectTransform values travel as wrapped
 * object references. Any exception is caught and re-raised as a Lua error carrying the exception
 * text.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class ScrollMoveProWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(ScrollMovePro);
            // The counts 0, 0, 7, 7 mean no metamethods and no methods, only seven getters and
            // seven setters. While the tables are open, -2 is the getter table and -1 is the
            // setter table. A name that appears in one list but not the other would leave that
            // property read-only or write-only.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 7, 7, -1);

            Utils.RegisterFunc(L, -2, "P_StartSpace", new LuaCSFunction(_g_get_P_StartSpace));
            Utils.RegisterFunc(L, -2, "P_Group_ItemNum", new LuaCSFunction(_g_get_P_Group_ItemNum));
            Utils.RegisterFunc(L, -2, "P_MinGroupNum", new LuaCSFunction(_g_get_P_MinGroupNum));
            Utils.RegisterFunc(L, -2, "P_Spacing", new LuaCSFunction(_g_get_P_Spacing));
            Utils.RegisterFunc(L, -2, "P_Prefab", new LuaCSFunction(_g_get_P_Prefab));
            Utils.RegisterFunc(L, -2, "P_ScrollRect", new LuaCSFunction(_g_get_P_ScrollRect));
            Utils.RegisterFunc(L, -2, "P_GridRect", new LuaCSFunction(_g_get_P_GridRect));

            // A property needs the same name in both tables so that reading it calls the getter
            // and assigning it calls the setter.
            Utils.RegisterFunc(L, -1, "P_StartSpace", new LuaCSFunction(_s_set_P_StartSpace));
            Utils.RegisterFunc(L, -1, "P_Group_ItemNum", new LuaCSFunction(_s_set_P_Group_ItemNum));
            Utils.RegisterFunc(L, -1, "P_MinGroupNum", new LuaCSFunction(_s_set_P_MinGroupNum));
            Utils.RegisterFunc(L, -1, "P_Spacing", new LuaCSFunction(_s_set_P_Spacing));
            Utils.RegisterFunc(L, -1, "P_Prefab", new LuaCSFunction(_s_set_P_Prefab));
            Utils.RegisterFunc(L, -1, "P_ScrollRect", new LuaCSFunction(_s_set_P_ScrollRect));
            Utils.RegisterFunc(L, -1, "P_GridRect", new LuaCSFunction(_s_set_P_GridRect));

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Only the constructor is attached to the class table; no static fields are registered
            // for this type.
            Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table is the only value on the stack when Lua calls ScrollMovePro()
                // with nothing, so any argument falls through to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    ScrollMovePro scroll = new ScrollMovePro();
                    translator.Push(L, scroll);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollMovePro constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_StartSpace(IntPtr L)
        {
            try
            {
                ScrollMovePro self = (ScrollMovePro)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // P_StartSpace is a float and is widened to a Lua number, so Lua sees it as a
                // double carrying the float's rounded value.
                LuaAPI.lua_pushnumber(L, self.P_StartSpace);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_Group_ItemNum(IntPtr L)
        {
            try
            {
                ScrollMovePro self = (ScrollMovePro)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // The int is pushed as a Lua integer value, and the setter reads it back with
                // xlua_tointeger.
                LuaAPI.xlua_pushinteger(L, self.P_Group_ItemNum);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_MinGroupNum(IntPtr L)
        {
            try
            {
                ScrollMovePro self = (ScrollMovePro)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.P_MinGroupNum);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_Spacing(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                // Vector2 is a struct, so Lua gets a copy. Changing its x or y in Lua leaves
                // P_Spacing unchanged until the whole value is assigned back through the setter.
                translator.PushUnityEngineVector2(L, self.P_Spacing);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_Prefab(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                // The prefab is pushed by reference, so Lua sees the same GameObject instance the
                // component holds.
                translator.Push(L, self.P_Prefab);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_ScrollRect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.P_ScrollRect);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_P_GridRect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.P_GridRect);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_StartSpace(IntPtr L)
        {
            try
            {
                ScrollMovePro self = (ScrollMovePro)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // lua_tonumber yields a double, and the cast narrows it to float. For example,
                // assigning 0.1 from Lua stores the nearest float, about 0.100000001.
                self.P_StartSpace = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_Group_ItemNum(IntPtr L)
        {
            try
            {
                ScrollMovePro self = (ScrollMovePro)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // Slot 2 is converted to an int before being stored.
                self.P_Group_ItemNum = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_MinGroupNum(IntPtr L)
        {
            try
            {
                ScrollMovePro self = (ScrollMovePro)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                self.P_MinGroupNum = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_Spacing(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 spacing;
                // The out-parameter Get fills a local Vector2 from slot 2. The local is then
                // assigned so the property setter runs once with the complete value.
                translator.Get(L, 2, out spacing);
                self.P_Spacing = spacing;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_Prefab(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward GameObject, and the cast then fixes the type
                // stored in P_Prefab.
                self.P_Prefab = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_ScrollRect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                // The same GetObject-then-cast pattern sets the ScrollRect reference from slot 2.
                self.P_ScrollRect = (UnityEngine.UI.ScrollRect)translator.GetObject(L, 2, typeof(UnityEngine.UI.ScrollRect));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_P_GridRect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollMovePro self = (ScrollMovePro)translator.FastGetCSObj(L, 1);
                // The same pattern sets the RectTransform from slot 2. As with every setter, the 0
                // returned after the try means Lua receives no results.
                self.P_GridRect = (UnityEngine.RectTransform)translator.GetObject(L, 2, typeof(UnityEngine.RectTransform));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
