// Stand-in for the Unity engine (not rebuilt): time, input, saved settings, the application and the
// Android bridge. Input and time are set by the host (Host.cs); there is no Android here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>deltaTime is the frame's step times timeScale.</summary>
    public static class Time
    {
        public static float timeScale = 1f;
        internal static double now;

        public static float deltaTime { get { return Host.Step * timeScale; } }
    }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Keys and touches last one frame; acceleration lasts until changed. A touch that begins is mouse button 0 down.</summary>
    public static class Input
    {
        internal static KeyCode down, up;
        internal static Touch[] current = new Touch[0];

        public static Vector3 acceleration { get; internal set; }
        public static int touchCount { get { return current.Length; } }
        public static Touch[] touches { get { return current; } }

        public static bool GetKeyDown(KeyCode key) { return key == down; }
        public static bool GetKeyUp(KeyCode key) { return key == up; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && current.Any(t => t.phase == TouchPhase.Began); }
    }

    /// <summary>Ints kept in memory; an unset key reads 0.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>Acts at the end of the frame.</summary>
        public static void LoadLevel(string name) { Host.loading = name; }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Host.Quitting = true;
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
        public static int width = 480, height = 800;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>The Android bridge: no Android here, so a call is printed and answers the default value.</summary>
    public class AndroidJavaObject
    {
        public T Call<T>(string methodName, params object[] args)
        {
            Console.WriteLine("android " + methodName + "(" + string.Join(", ", args) + ")");
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
        }
    }
}
