// Stand-in for UnityEngine.Input: keys the host presses (down for the next frame only) or holds.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
        P = 112,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Simulation.Keys.pressed.TryGetValue(key, out int frame) && frame == Time.frameCount;
        public static bool GetKey(KeyCode key) => Simulation.Keys.held.Contains(key) || GetKeyDown(key);
    }
}

namespace UnityEngine.Simulation
{
    public static class Keys
    {
        internal static readonly Dictionary<KeyCode, int> pressed = new Dictionary<KeyCode, int>();   // key → its down frame
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        // GetKeyDown and GetKey are true during the next frame.
        public static void Press(KeyCode key) => pressed[key] = Time.frameCount + 1;

        public static void Hold(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }

        internal static void Clear()
        {
            pressed.Clear();
            held.Clear();
        }
    }
}
