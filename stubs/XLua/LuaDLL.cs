// Stand-in for xLua (not served by any registry): the raw Lua API the generated wraps call, mapped
// onto KeraLua (Lua 5.4).
using System;
using KLua = KeraLua.Lua;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }
}

namespace XLua.LuaDLL
{
    /// <summary>
    /// A C# function Lua can call: it reads its arguments from the stack of L and returns how many
    /// results it pushed.
    /// </summary>
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        public static int lua_gettop(IntPtr L) => KLua.FromIntPtr(L).GetTop();

        public static LuaTypes lua_type(IntPtr L, int index) => (LuaTypes)KLua.FromIntPtr(L).Type(index);

        public static bool lua_isnil(IntPtr L, int index) => KLua.FromIntPtr(L).IsNil(index);

        // A string, or a number converted the way Lua does it; null for anything else.
        public static string lua_tostring(IntPtr L, int index) => KLua.FromIntPtr(L).ToString(index, false);

        public static bool lua_toboolean(IntPtr L, int index) => KLua.FromIntPtr(L).ToBoolean(index);

        public static double lua_tonumber(IntPtr L, int index) => KLua.FromIntPtr(L).ToNumber(index);

        // A number as an int (a float is truncated); 0 for anything that is not a number.
        public static int xlua_tointeger(IntPtr L, int index)
        {
            KLua lua = KLua.FromIntPtr(L);
            if (!lua.IsNumber(index))
                return 0;
            return lua.IsInteger(index) ? (int)lua.ToInteger(index) : (int)lua.ToNumber(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value) => KLua.FromIntPtr(L).PushBoolean(value);

        // null pushes nil.
        public static void lua_pushstring(IntPtr L, string value) => KLua.FromIntPtr(L).PushString(value);

        public static void lua_pushnumber(IntPtr L, double value) => KLua.FromIntPtr(L).PushNumber(value);

        public static void xlua_pushinteger(IntPtr L, int value) => KLua.FromIntPtr(L).PushInteger(value);

        /// <summary>
        /// Does not raise the error natively (that would jump across managed frames): it pushes the
        /// message, flags the error and returns -1, which the caller returns straight to Lua. The
        /// adapter that called the C# function then has Lua raise the message.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            KLua.FromIntPtr(L).PushString(message ?? "");
            ObjectTranslatorPool.Instance.Find(L).errorRaised = true;
            return -1;
        }
    }
}
