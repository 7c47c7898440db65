// Stand-in for UnityEngine.Time and Debug: simulated fixed-step time; log lines into EngineLog.
using UnityEngine.Simulation;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, levelLoadTime;   // double: no drift over long runs

        public static float time => (float)now;
        /// <summary>
        /// Unlike Unity, every frame has a fixed length, and FixedUpdate sees this scaled value
        /// instead of fixedDeltaTime.
        /// </summary>
        public static float deltaTime => Engine.FrameTime * timeScale;
        public static float timeScale { get; set; } = 1f;
        public static float timeSinceLevelLoad => (float)(now - levelLoadTime);
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => EngineLog.Write("log", message?.ToString() ?? "Null");
        public static void LogWarning(object message) => EngineLog.Write("warning", message?.ToString() ?? "Null");
        public static void LogError(object message) => EngineLog.Write("error", message?.ToString() ?? "Null");
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }
}
