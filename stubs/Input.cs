// Stand-in for the game engine's input, not the engine: what the start sets goes down for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly List<Touch> touches = new List<Touch>();
        public static bool mouseDown;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Only button 0 can be down here, while Unity also reports the other buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];

        internal static void Clear()
        {
            keys.Clear();
            touches.Clear();
            mouseDown = false;
        }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    public enum TouchPhase { Began }

    public enum KeyCode { C, X, Z }
}
