using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

// The player's side, for every test: launches with the preferences a history left, the host's commands, and what shows.
public static class Player
{
    // A player past the tutorial (level 1 open), and one past the menu's tutorials too.
    public const string PastTutorial = "\"Build 04.11.19\": 1, \"TutorialDone\": 1, \"LevelLock_M1_L1\": 0";
    public const string PastTutorials = PastTutorial + ", \"TutorialFinished_LiveOut\": 1, \"TutorialFinished_OutOfLives\": 1, \"TutorialFinished_FreeLivesClaim\": 1, \"TutorialFinished_FreeGacha\": 1";
    public const string M1 = "LevelSelectorManager/MountainsContainer/Mountain1/Levels/";

    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");

    /// <summary>The saved preferences a history left (none for a new player), read afresh.</summary>
    public static void Prefs(string history)
    {
        File.Delete(prefsFile);
        if (history != null) File.WriteAllText(prefsFile, "{" + history + "}");
        PlayerPrefs.FilePath = prefsFile;
        EngineLog.Echo = false;
        Engine.Reset();
    }

    public static void Launch(string history, Action before = null)
    {
        Prefs(history);
        Relaunch(before);
    }

    /// <summary>The start with the saved preferences: splash and loader, then a second of the scene they lead to; `before` runs before it loads.</summary>
    public static void Relaunch(Action before = null)
    {
        Program.Start();
        before?.Invoke();
        for (int i = 0; i < 500 && Scene() is "Splash" or "Loader" or null; i++) Engine.Frame();
        Run("wait 1");
    }

    /// <summary>The last scene loaded.</summary>
    public static string Scene() => EngineLog.Lines.LastOrDefault(l => l.StartsWith("[scene] loaded "))?.Substring(15);

    /// <summary>Runs the commands; false once one of them quit the app.</summary>
    public static bool Run(params string[] commands) => commands.Aggregate(true, (_, command) => Commands.Run(command));

    /// <summary>L and R a tap on a flip button, U and D a swipe up and down, each left to end.</summary>
    public static void Moves(string moves)
    {
        foreach (char m in moves) Run(m == 'U' ? "drag SwipeZone 20 20" : m == 'D' ? "drag SwipeZone -20 -20" : "hold FlipButtons/" + (m == 'L' ? "Left" : "Right") + "Button 0.1", "wait 0.3");
    }

    public static bool Seen(string text) => Commands.Show().Contains(text);

    public static int Count(string line) => EngineLog.Lines.Count(l => l == line);

    public static void InOrder(params string[] lines)
    {
        int at = 0;
        foreach (string line in lines) Assert.True((at = EngineLog.Lines.IndexOf(line, at)) >= 0, line);
    }

    public static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
}
