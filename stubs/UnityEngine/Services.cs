// Stand-in for the Unity engine (not served by any registry): logging, time, screen, input, assets,
// textures and the Android bridge. Settings: the environment variable PERSISTENT_DATA_PATH names
// Application.persistentDataPath (default: a folder under the system's temporary folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Write(LogType.Log, message?.ToString() ?? "Null", Environment.StackTrace);
        public static void LogError(object message) => Write(LogType.Error, message?.ToString() ?? "Null", Environment.StackTrace);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));

        /// <summary>Writes the line to standard output and raises Application.logMessageReceivedThreaded.</summary>
        internal static void Write(LogType type, string condition, string stackTrace)
        {
            Console.WriteLine(type == LogType.Log ? condition : type + ": " + condition);
            Application.RaiseLog(condition, stackTrace, type);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceivedThreaded;

        /// <summary>The folder exists whenever it is asked for, as on a device.</summary>
        public static string persistentDataPath =>
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "game-persistent")).FullName;

        internal static void RaiseLog(string condition, string stackTrace, LogType type) =>
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>Screen width as the host sets it.</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    /// <summary>The pointer position, set by the host.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; }
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public TextAsset(string text) : this(System.Text.Encoding.UTF8.GetBytes(text)) { }
        public TextAsset(byte[] bytes) { this.bytes = bytes; }
    }

    /// <summary>Loads text assets from Assets/Resources under the current folder.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            // Unity's Resources.Load takes the path without the file extension. Here the path must
            // match the file name exactly, extension included, or null comes back; any type but
            // TextAsset also gives null.
            var file = Path.Combine("Assets", "Resources", path);
            return typeof(T) == typeof(TextAsset) && File.Exists(file) ? (T)(Object)new TextAsset(File.ReadAllBytes(file)) : null;
        }
    }

    public class Texture2D : Object
    {
        internal readonly Color[] pixels;
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        public Color GetPixel(int x, int y) => pixels[y * width + x];
    }

    public static class ImageConversion
    {
        /// <summary>Real JPEG bytes, top row first, through StbImageWriteSharp.</summary>
        public static byte[] EncodeToJPG(Texture2D tex, int quality)
        {
            var data = new byte[tex.width * tex.height * 3];
            for (int y = 0; y < tex.height; y++)
                for (int x = 0; x < tex.width; x++)
                {
                    var c = tex.GetPixel(x, tex.height - 1 - y);
                    int i = (y * tex.width + x) * 3;
                    data[i] = ToByte(c.r);
                    data[i + 1] = ToByte(c.g);
                    data[i + 2] = ToByte(c.b);
                }
            using (var stream = new MemoryStream())
            {
                new ImageWriter().WriteJpg(data, tex.width, tex.height, ColorComponents.RedGreenBlue, stream, quality);
                return stream.ToArray();
            }
        }

        static byte ToByte(float f) => (byte)Math.Round(Math.Clamp(f, 0, 1) * 255);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    /// <summary>Plays nothing; it records the clips asked for.</summary>
    public class Animation : Behaviour
    {
        public readonly List<string> played = new List<string>();

        public bool Play(string animation)
        {
            played.Add(animation);
            // Always true, whereas Unity returns false when no clip of that name can be played.
            return true;
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    /// <summary>There is no Java here: the object keeps its class name, its arguments and the calls made on it.</summary>
    public class AndroidJavaObject
    {
        public static readonly List<AndroidJavaObject> created = new List<AndroidJavaObject>();
        public readonly string className;
        public readonly object[] args;
        public readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
            created.Add(this);
        }

        /// <summary>
        /// Only the method name is recorded and its arguments are dropped, while Unity calls the
        /// Java method with them.
        /// </summary>
        public void Call(string methodName, params object[] args) => calls.Add(methodName);

        public T GetStatic<T>(string fieldName)
        {
            calls.Add(fieldName);
            // Whatever T is, the result is a new AndroidJavaObject named after the field. Any
            // other T, such as int or string, throws InvalidCastException, where Unity returns the
            // Java field's value.
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
