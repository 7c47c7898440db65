using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

// The start as a player runs it: the host's scenes and commands, each launch with its own saved preferences.
public class StartTests
{
    static void Launch(string savedPrefs)
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        if (savedPrefs != null) File.WriteAllText(PlayerPrefs.FilePath, savedPrefs);
        EngineLog.Echo = false;
        Program.Start();
        Play("wait 8");
    }

    static void Play(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
    }

    // One flip per tap: the button held for a moment, then the flip left to end.
    static void Tap(string side, int times = 1)
    {
        for (int i = 0; i < times; i++) Play("hold FlipButtons/" + side + "Button 0.1", "wait 0.3");
    }

    static void InOrder(params string[] lines)
    {
        int at = 0;
        foreach (string line in lines) Assert.True((at = EngineLog.Lines.IndexOf(line, at)) >= 0, line);
    }

    static string[] Scenes() => EngineLog.Lines.Where(l => l.StartsWith("[scene]")).ToArray();

    // "MainMenu" is built elsewhere: its load was asked for whether or not it is registered yet.
    static bool MainMenuAsked() => EngineLog.Lines.Any(l => l == "[scene] loaded MainMenu" || l.Contains("'MainMenu' couldn't") || l.Contains("'#2' couldn't"));

    [Fact]
    public void FirstLaunchWipesThePrefsAndOpensTheTutorial()
    {
        Launch("{\"TutorialDone\": 1, \"LastRoom\": 3}");
        Assert.Equal(new[] { "[scene] loaded Splash", "[scene] loaded Loader", "[scene] loaded LevelTutorial" }, Scenes());
        Assert.False(PlayerPrefs.HasKey("LastRoom"));
        Assert.Same(CharactersDataAdministrator.CharactersData[0], GameManager.Instance.characterDataForCurrentLevel);
        Assert.Contains("character: floor 2, platform 2", Commands.Show());
    }

    [Fact]
    public void TheTutorialIsPlayedToTheFlag()
    {
        Launch(null);
        Assert.Contains("TapHint/Text", Commands.Show());
        Tap("Left");
        Tap("Right");
        string show = Commands.Show();
        Assert.Contains("character: floor 4, platform 2", show);
        Assert.Contains("MudHint/Text", show);
        Assert.Contains("CoinsCounter/Count \"1\"", show);
        Tap("Left", 3);
        Assert.Contains("character: floor 4, platform 2", Commands.Show());
        Tap("Left");
        Play("drag SwipeZone 20 20", "wait 0.3", "drag SwipeZone -20 -20", "wait 0.3");
        show = Commands.Show();
        Assert.Contains("character: floor 5, platform 1", show);
        Assert.DoesNotContain("TapHint", show);
        Assert.DoesNotContain("MudHint", show);
        Play("drag SwipeZone 20 20", "wait 0.3");
        Tap("Left");
        Tap("Right", 4);
        Tap("Left");
        Tap("Right");
        Play("wait 2");
        Assert.True(LevelTutorialManager.TutorialDone && LevelTutorialManager.TutorialJustDone);
        Assert.Equal(5, CurrencyManager.CoinCount);
        InOrder("[sound] MudHazardExit", "[sound] FinishClaps", "[music] stop LevelLoop");
        Assert.True(MainMenuAsked());
    }

    [Fact]
    public void LaterLaunchGoesToTheMainMenuKeepingThePrefs()
    {
        Launch("{\"Build 04.11.19\": 1, \"TutorialDone\": 1, \"CoinCount\": 7}");
        Assert.Equal(new[] { "[scene] loaded Splash", "[scene] loaded Loader" }, Scenes().Take(2));
        Assert.DoesNotContain("[scene] loaded LevelTutorial", Scenes());
        Assert.True(MainMenuAsked());
        Assert.Equal(7, PlayerPrefs.GetInt("CoinCount"));
    }
}
