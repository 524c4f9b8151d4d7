// Stand-in for the Unity engine: time, input, saved preferences, the screen, the log, the
// application and the attributes that the scripts carry. Input reads the state that the host sets
// through Host.PressButton, SetAxis, SetKey and SetTouches.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's time times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        /// <summary>Scaled time since the host's last reset.</summary>
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { UpArrow, DownArrow }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>True only in the frame in which the host pressed the button.</summary>
        public static bool GetButtonDown(string buttonName) => Host.buttonsDown.Contains(buttonName);
        public static float GetAxis(string axisName) => Host.axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
        public static int touchCount => Host.touches.Length;
        public static Touch GetTouch(int index) => Host.touches[index];
    }

    /// <summary>Keyed storage of ints and strings for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Debug
    {
        /// <summary>Prints a line on standard error, where a player's log would go.</summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Records that quitting was asked (Host.QuitAsked).</summary>
        public static void Quit() => Host.QuitAsked = true;
    }

    public abstract class PropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
