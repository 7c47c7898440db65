// Stand-in for UnityEngine.Application, Screen and SystemInfo: a phone's settings the host may change; URLs and quitting are logged.
using UnityEngine.Simulation;

namespace UnityEngine
{
    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }

    public enum SystemLanguage
    {
        Catalan = 5, Chinese = 6, English = 10, Faroese = 12, French = 14, German = 15, Italian = 21, Japanese = 22,
        Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34, Thai = 36, ChineseSimplified = 40, ChineseTraditional = 41
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static bool isEditor { get; set; }
        public static bool isPlaying => true;

        // Stand-in: set by Quit, for the host.
        public static bool QuitRequested { get; set; }

        public static void OpenURL(string url) => EngineLog.Write("url", url);

        public static void Quit()
        {
            QuitRequested = true;
            EngineLog.Write("quit", "application quits");
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height are fixed at 1080 by 1920 pixels in this stub, unlike Unity, which
        /// reports the real screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "00000000-0000-0000-0000-000000000001";
    }
}
