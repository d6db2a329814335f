/*
 * Exposes static helpers to Lua and to hotfixing, and holds a private list of Android permission
 * names.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class CSWarps
{
    public static string GetIMEI() {
        return "";
    }

    private static List<string> strs = new List<string>() {
        "android.permission.INTERNET",
        "android.permission.READ_PHONE_STATE",
        "android.permission.ACCESS_WIFI_STATE",
        "android.permission.ACCESS_FINE_LOCATION",
    };


}
