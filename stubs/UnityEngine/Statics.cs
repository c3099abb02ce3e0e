// Stand-ins for Unity's static services: time, input (fed by the host), screen, saved
// preferences (in memory), application, immediate-mode GUI (draws nothing) and the log (prints).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static float? tapX;
        internal static float tapY;

        /// <summary>The device tilt; the host sets it.</summary>
        public static Vector3 acceleration { get; set; }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>The host holds an axis at a value until it is changed.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        /// <summary>The host presses a key: it is down during the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        /// <summary>The host touches a GUI point (from the top left): seen by the next frame's OnGUI.</summary>
        public static void Tap(float x, float y)
        {
            tapX = x;
            tapY = y;
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            tapX = null;
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 800; }
        }

        public static int height
        {
            get { return 480; }
        }
    }

    /// <summary>
    /// Kept in memory for the whole process, across scene loads.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.QuitRequested = true;
        }

        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
        }

        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(name);
        }
    }

    public static class GUI
    {
        /// <summary>True when this frame's tap lies in the rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Input.tapX.HasValue
                && Input.tapX >= position.x && Input.tapX <= position.x + position.width
                && Input.tapY >= position.y && Input.tapY <= position.y + position.height;
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
