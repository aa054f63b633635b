// Stand-in for the Unity engine's services: input, screen, time, saved settings, the application, logging, the immediate-mode GUI and coroutine waits.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }

    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>What the example feeds in: the pointer, its left button, released keys, fingers and the accelerometer.</summary>
    public static class Input
    {
        internal static bool held;
        static bool wasHeld;
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;

        public static bool GetMouseButton(int button) => button == 0 && held;

        public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;

        public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;

        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);

        internal static void EndFrame()
        {
            wasHeld = held;
            keysUp.Clear();
        }

        internal static void Reset()
        {
            held = wasHeld = false;
            keysUp.Clear();
            mousePosition = acceleration = Vector3.zero;
            touches = new Touch[0];
        }
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
        public static int sleepTimeout;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;

        public static float time { get; internal set; }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsEditor = 7,
        LinuxPlayer = 13
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; }

        public static int loadedLevel { get; internal set; }

        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(int index) => SceneManager.LoadScene(index);

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        public static void LoadLevelAsync(int index) => SceneManager.LoadScene(index);

        public static void LoadLevelAsync(string levelName) => SceneManager.LoadScene(levelName);

        public static void OpenURL(string url) => Console.WriteLine("url " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            PlayerLoop.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>A button answers true to the example's pending click, by its label or at a point inside it (y down); the first to take it uses it up.</summary>
    public static class GUI
    {
        internal static string clickLabel;
        internal static Vector2? clickPoint;

        public static int depth;
        public static Color color;
        public static Matrix4x4 matrix;

        public static bool Button(Rect position, string text) => Click(text, position);

        public static bool Button(Rect position, string text, GUIStyle style) => Click(text, position);

        internal static bool Click(string text, Rect? position)
        {
            Vector2 p = clickPoint ?? new Vector2(float.NaN, float.NaN);
            bool inside = position is Rect r && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
            if (!inside && (clickLabel == null || clickLabel != text)) return false;
            Reset();
            return true;
        }

        internal static void Reset()
        {
            clickLabel = null;
            clickPoint = null;
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text) => GUI.Click(text, null);
    }

    public class WWWForm
    {
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent) => this.requiredComponent = requiredComponent;
    }
}
