// Stand-in for the Umeng analytics SDK (an analytics service, not rebuilt): it sends nothing; it keeps
// the events it is sent, in order, and writes each through Debug.Log while logging is on.
using System.Collections.Generic;
using UnityEngine;

namespace Umeng
{
    public static class Analytics
    {
        public static readonly List<(string key, string value)> events = new List<(string, string)>();
        static bool logEnabled;

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) => Debug.Log("[Umeng stand-in] start " + channelId);

        public static void SetLogEnabled(bool value) => logEnabled = value;

        public static void Event(string key) => Event(key, null);

        public static void Event(string key, string value)
        {
            events.Add((key, value));
            if (logEnabled)
                Debug.Log("[Umeng stand-in] event " + key + (value == null ? "" : " = " + value));
        }
    }
}
