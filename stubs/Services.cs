// Stand-in for Unity's static services: time, input set by the host, PlayerPrefs kept in a file,
// scene loading, screen and quality settings, logging and WWW.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static double time, unscaledTime;
        /// <summary>
        /// deltaTime here is a fixed 0.02 s scaled by timeScale, so every frame advances play by
        /// the same step. Unity instead measures the real duration of each frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }
        internal static void Advance() { time += deltaTime; unscaledTime += 0.02; }
    }

    public enum KeyCode { Return, Escape, R, I, U }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public TouchPhase phase;
    }

    /// <summary>Input that the host sets for the next frame only; joysticks stay plugged in.</summary>
    public static class Input
    {
        static HashSet<string> keys = new HashSet<string>(), nextKeys = new HashSet<string>();
        static Dictionary<string, float> axes = new Dictionary<string, float>(), nextAxes = new Dictionary<string, float>();
        static List<Touch> nextTouches = new List<Touch>();
        public static Touch[] touches = new Touch[0];
        public static string[] joysticks = new string[0];

        public static void PressKey(string name) { nextKeys.Add(name.ToLowerInvariant()); }
        public static void SetAxis(string name, float value) { nextAxes[name] = value; }

        public static void AddTouch(int id, TouchPhase phase, bool overUI)
        {
            nextTouches.Add(new Touch { fingerId = id, phase = phase });
            if (overUI) EventSystems.EventSystem.pointersOverUI.Add(id);
            else EventSystems.EventSystem.pointersOverUI.Remove(id);
        }

        internal static void NextFrame()
        {
            keys = nextKeys; nextKeys = new HashSet<string>();
            axes = nextAxes; nextAxes = new Dictionary<string, float>();
            touches = nextTouches.ToArray(); nextTouches.Clear();
        }

        public static bool GetKeyDown(string name) { return keys.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key.ToString().ToLowerInvariant()); }
        public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
        public static string[] GetJoystickNames() { return joysticks; }
    }

    /// <summary>Kept in the file that the PLAYERPREFS setting names (playerprefs.json by default).</summary>
    public static class PlayerPrefs
    {
        class Store { public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>(); public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>(); }
        static Store store;
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.json";

        static Store Data
        {
            get
            {
                if (store == null) store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                return store;
            }
        }

        /// <summary>Forgets what was read, so the next access reads the file at path.</summary>
        public static void Reload() { store = null; }

        public static void Flush() { if (store != null) File.WriteAllText(path, JsonSerializer.Serialize(store)); }

        public static float GetFloat(string key) { float v; return Data.Floats.TryGetValue(key, out v) ? v : 0; }
        public static void SetFloat(string key, float value) { Data.Strings.Remove(key); Data.Floats[key] = value; }
        public static string GetString(string key) { string v; return Data.Strings.TryGetValue(key, out v) ? v : ""; }
        public static void SetString(string key, string value) { Data.Floats.Remove(key); Data.Strings[key] = value; }
        public static void DeleteAll() { store = new Store(); }

        public static IEnumerable<string> Dump()
        {
            return Data.Floats.Select(p => p.Key + " = " + p.Value.ToString(CultureInfo.InvariantCulture))
                .Concat(Data.Strings.Select(p => p.Key + " = \"" + p.Value + "\"")).OrderBy(s => s, StringComparer.Ordinal);
        }
    }

    public class AsyncOperation
    {
        internal int level;
        public float progress;
        public bool isDone;
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, OSXPlayer, Android, WindowsPlayer }

    public static class Application
    {
        public static string lastOpenedURL;
        public static bool quitting;
        /// <summary>
        /// platform is always LinuxPlayer in this stub, whereas Unity reports the platform the
        /// player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static int loadedLevel { get { return Player.loadedLevel; } }
        public static string loadedLevelName { get { return Player.loadedLevelName; } }

        public static void LoadLevel(int index) { Player.pendingLoad = index; }
        public static void LoadLevel(string name) { LoadLevel(Player.IndexOf(name)); }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Player.pendingAsync = new AsyncOperation { level = index };
            return Player.pendingAsync;
        }

        public static AsyncOperation LoadLevelAsync(string name) { return LoadLevelAsync(Player.IndexOf(name)); }

        public static void OpenURL(string url) { lastOpenedURL = url; Console.WriteLine("Open URL: " + url); }
        /// <summary>
        /// Quit only sets quitting here. Unity's Quit closes the application.
        /// </summary>
        public static void Quit() { quitting = true; }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public static class SystemInfo
    {
        public static string operatingSystem = RuntimeInformation.OSDescription;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Fantastic;
        public static int antiAliasing;
        public static int GetQualityLevel() { return (int)currentLevel; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// max is never returned here, since NextDouble stays below 1. Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public class WWWForm
    {
        internal Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string name, string value) { fields[name] = value; }
    }

    /// <summary>There is no network here: a request goes to the stats server stand-in in-process.</summary>
    public class WWW
    {
        public string text;
        public bool isDone = true;
        /// <summary>
        /// The answer is computed in the constructor and isDone is already true. Unity's WWW
        /// downloads in the background and finishes later.
        /// </summary>
        public WWW(string url, WWWForm form) { text = StatsServer.Answer(url, form.fields); }
    }
}
