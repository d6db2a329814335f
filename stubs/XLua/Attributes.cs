// Stand-in for xLua (not served by any registry): the attributes the game's classes carry, and the
// exception that reports Lua errors to C#.
using System;

namespace XLua
{
    public enum GenFlag
    {
        No = 0,
    }

    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No) { }
    }

    public class HotfixAttribute : Attribute { }

    public class ReflectionUseAttribute : Attribute { }

    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    // A Lua error seen from C#; the message is Lua's.
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }
}
