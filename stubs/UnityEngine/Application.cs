// Stand-in for UnityEngine.Application, Debug and PlayerPrefs (engine stand-in, see README.md):
// paths under a root that a host or test sets, platform and build flags a host or test sets, a
// log written to the console, and preferences kept in memory and saved under persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Stand-in only: the folder the player's paths lie under.</summary>
        public static string root = Path.Combine(Path.GetTempPath(), "unity-player");

        public static string dataPath { get { return root + "/Data"; } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static string persistentDataPath { get { return root + "/Persistent"; } }
        public static string temporaryCachePath { get { return root + "/Cache"; } }

        public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
        public static bool isEditor = true;
        public static string version = "1.0.0";
        public static string productName = "";

        public static event LogCallback logMessageReceived;

        /// <summary>Asked before quitting; any handler answering false keeps the application running.</summary>
        public static event Func<bool> wantsToQuit;

        /// <summary>Stand-in only: whether the application has quit.</summary>
        public static bool hasQuit { get; internal set; }

        public static void Quit()
        {
            Func<bool> ask = wantsToQuit;
            if (ask != null)
            {
                foreach (Func<bool> handler in ask.GetInvocationList())
                {
                    if (!handler())
                        return;
                }
            }
            hasQuit = true;
            EngineLoop.SendToAll("OnApplicationQuit");
        }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null)
                cb(condition, stackTrace, type);
        }
    }

    public enum BatteryStatus
    {
        Unknown,
        Charging,
        Discharging,
        NotCharging,
        Full
    }

    public static class SystemInfo
    {
        /// <summary>Settable by a host or test, as the device's battery.</summary>
        public static float batteryLevel = -1f;
        public static BatteryStatus batteryStatus = BatteryStatus.Unknown;
    }

    public static class Debug
    {
        /// <summary>Settable by a host or test, as the build's development flag.</summary>
        public static bool isDebugBuild = true;

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Log(text, "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_Values;

        static string FilePath { get { return Application.persistentDataPath + "/PlayerPrefs.txt"; } }

        // Read from the saved file at first use, so values outlive a run once saved.
        static Dictionary<string, string> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                                s_Values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                        }
                    }
                }
                return s_Values;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string v;
            int i;
            return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue;
        }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

        /// <summary>Forgets every value; a host or test also drops what the file holds by saving after.</summary>
        public static void DeleteAll() { s_Values = new Dictionary<string, string>(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            var lines = new List<string>();
            foreach (var pair in Values)
                lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(pair.Value));
            File.WriteAllLines(FilePath, lines);
        }
    }
}
