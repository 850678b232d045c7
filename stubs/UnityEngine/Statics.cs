// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Advanced only by EngineLoop.Step.</summary>
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        /// <summary>
        /// Unity clamps deltaTime to Time.maximumDeltaTime, but nothing is clamped here, so a large
        /// dt advances time and unscaledTime by its full amount.
        /// </summary>
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
            frameCount++;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// The context is ignored here; in Unity it links the message to that object in the editor
        /// Console.
        /// </summary>
        public static void Log(object message, Object context) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
    }

    /// <summary>In memory only; cleared by DeleteAll (not by EngineLoop.Reset).</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue) { return s_Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { s_Values[key] = value; }
        public static void SetFloat(string key, float value) { s_Values[key] = value; }
        public static void SetString(string key, string value) { s_Values[key] = value; }
        public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
        public static void DeleteKey(string key) { s_Values.Remove(key); }
        public static void DeleteAll() { s_Values.Clear(); }
        public static void Save() { }
    }

    public static class Application
    {
        public static string loadedLevelName { get { return SceneManagement.SceneManager.s_ActiveName; } }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
    }

    public class Handheld
    {
        /// <summary>How many times Vibrate was called (there is no device); back to 0 on EngineLoop.Reset.</summary>
        public static int vibrateCount;
        public static void Vibrate() { vibrateCount++; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public readonly string menuItem;
        public ContextMenu(string itemName) { menuItem = itemName; }
    }
}
