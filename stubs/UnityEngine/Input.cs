// Stand-in for UnityEngine.Input, KeyCode, Touch and Random (engine stand-in, see README.md): a
// host or test sets keys, mouse buttons, the mouse position and touches; "Down" and "Up" hold for
// the frame after the change, as in the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Space = 32,
        Alpha1 = 49,
        A = 97,
        D = 100,
        E = 101,
        F = 102,
        Q = 113,
        R = 114,
        S = 115,
        W = 119,
        X = 120,
        Z = 122,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_HeldLastFrame = new HashSet<KeyCode>();

        /// <summary>Settable by a host or test, as the pointer's screen position.</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>Stand-in only: the touches on the screen, as a host or test sets them.</summary>
        public static readonly List<Touch> Touches = new List<Touch>();

        /// <summary>Stand-in only: presses (true) or releases (false) a key.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
                s_Held.Add(key);
            else
                s_Held.Remove(key);
        }

        /// <summary>Stand-in only: presses or releases a mouse button.</summary>
        public static void SetMouseButton(int button, bool down) { SetKey(KeyCode.Mouse0 + button, down); }

        internal static void EndFrame()
        {
            s_HeldLastFrame.Clear();
            s_HeldLastFrame.UnionWith(s_Held);
        }

        internal static void Reset()
        {
            s_Held.Clear();
            s_HeldLastFrame.Clear();
            Touches.Clear();
            mousePosition = Vector3.zero;
        }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Held.Contains(key) && !s_HeldLastFrame.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !s_Held.Contains(key) && s_HeldLastFrame.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        public static int touchCount { get { return Touches.Count; } }
        public static Touch GetTouch(int index) { return Touches[index]; }
    }

    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();

        public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return min >= max ? min : s_Random.Next(min, max); }
    }
}
