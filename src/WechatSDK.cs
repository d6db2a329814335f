/*
 * Starts a WeChat login through a Java object on Android and hands the returned code string to the
 * Lua-supplied callback. The singleton base keeps one instance alive across scenes.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class WechatSDK : MonoSingleton<WechatSDK>
{
     

    AndroidJavaObject javaObject;
    Action<string> AuthCallbackAction;

    public void Auth(Action<string> callback)
    {
        AuthCallbackAction = callback;
        AndroidJavaClass UnityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = UnityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");

        if (javaObject == null)
            javaObject = new AndroidJavaObject("com.lorbetix.dailygarden.WxApiObject", currentActivity);
      
        javaObject.Call("auth");
    }

    public void AuthCallback(string code)
    {
        // Forwards the code to the callback saved by the latest Auth, and does nothing if Auth was
        // never called.
        if(AuthCallbackAction != null)
        {
            AuthCallbackAction(code);
        }
    }
}
