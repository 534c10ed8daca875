// A plain stand-in of the Unity engine, not the engine: input, time, scenes, the log, the GUI
// and the screen hold what the host sets for each frame and keep what the scripts ask of it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        /// <summary>The project's input settings: the axis that each key moves, and by how much.</summary>
        public static Dictionary<string, (string axis, float value)> axes = new Dictionary<string, (string, float)>();
        /// <summary>The keys held down this frame.</summary>
        public static HashSet<string> keys = new HashSet<string>();
        public static bool anyKeyDown;
        /// <summary>Where the left mouse button went down this frame, in GUI coordinates, or null.</summary>
        public static Vector3? click;

        public static float GetAxis(string axisName) => Math.Clamp(keys.Sum(key => axes.TryGetValue(key, out var a) && a.axis == axisName ? a.value : 0), -1, 1);

        public static bool GetMouseButtonDown(int button) => button == 0 && click != null;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Application
    {
        public static int loadedLevel;
        /// <summary>The scene that LoadLevel asked for, which the host loads at the end of the frame, or null.</summary>
        public static int? levelToLoad;

        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        /// <summary>The labels and buttons that the frame drew, for the host to print.</summary>
        public static readonly List<(string kind, Rect position, string text)> drawn = new List<(string, Rect, string)>();

        public static void Label(Rect position, string text) => drawn.Add(("label", position, text));

        /// <summary>True when the frame's click falls inside the button.</summary>
        public static bool Button(Rect position, string text)
        {
            drawn.Add(("button", position, text));
            return Input.click is Vector3 point && position.Contains(point);
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }
}
