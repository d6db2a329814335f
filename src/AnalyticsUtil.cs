/*
 * Thin wrapper over Umeng analytics. InitAnalytics starts the session with logging on, and the two
 * public AnyThinkADK overloads send a bare event or an event with a string value through the
 * private SendEvent overloads.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class AnalyticsUtil
{
    private static bool FirebaseAvailable = false;
    public static void InitAnalytics()
    {
       
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "umeng");
        Umeng.Analytics.SetLogEnabled(true);
    }

    static private void SendEvent(string key)
    {
        Umeng.Analytics.Event(key);
    }

    static private void SendEvent(string key, int value)
    {
        SendEventUmeng(key, value.ToString());
    }

    static private void SendEvent(string key, float value)
    {
        // Numbers become the event value through ToString, which uses the current culture, so 1.5f
        // may be sent as "1.5" or "1,5".
        SendEventUmeng(key, value.ToString());
    }

    static private void SendEvent(string key, string value)
    {
        SendEventUmeng(key, value);
    }

    static private void SendEventUmeng(string key, string value)
    {
        Umeng.Analytics.Event(key, value);
    }

    //for ThinkADK
    public static void AnyThinkADK(string key)
    {
        SendEvent(key);
    }

    public static void AnyThinkADK(string key, string value)
    {
        SendEvent(key, value);
    }

}
