// Stand-in for editor drawing (Gizmos, IMGUI) that never shows headless, and the text/texture enums the scripts name.
namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1 }
    public enum TextAnchor { MiddleCenter = 4 }
    public enum TextureFormat { RGB24 = 3 }
    public enum EventType { Repaint = 7 }

    public static class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public class GUIStyle
    {
        public void Draw(Rect position, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) { }
    }

    public class Event
    {
        public static Event current { get; } = new Event();
        public EventType type { get; set; }
    }
}
