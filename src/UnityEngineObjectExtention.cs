/*
 * Lets Lua test Unity objects with Unity's own null check, which also treats destroyed objects as
 * null.
 */
using UnityEngine;
using XLua;

[ReflectionUse]
[LuaCallCSharp(GenFlag.No)]
public static class UnityEngineObjectExtention
{
    public static bool IsNull(this Object o)
    {
        return o == null;
    }

    public static bool IsNotNull(this Object o)
    {
        return o != null;
    }
}
