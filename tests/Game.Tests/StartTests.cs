/*
 * Checks where a launch leads from its saved preferences, using the scene lines the engine logs: a
 * history without the build key counts as a first launch, which clears the preferences and opens
 * the tutorial level, while one with it reaches the main menu with its preferences kept.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;
using static Player;

// The start as a player runs it: the host's scenes and commands, each launch with its own saved preferences.
public class StartTests
{
    static string[] Scenes() => EngineLog.Lines.Where(l => l.StartsWith("[scene]")).ToArray();

    [Fact]
    public void FirstLaunchWipesThePrefsAndOpensTheTutorial()
    {
        // Without the build key the history is wiped, so LastRoom is gone and the tutorial opens
        // despite TutorialDone.
        Launch("\"TutorialDone\": 1, \"LastRoom\": 3");
        Assert.Equal(new[] { "[scene] loaded Splash", "[scene] loaded Loader", "[scene] loaded LevelTutorial" }, Scenes());
        Assert.False(PlayerPrefs.HasKey("LastRoom"));
        Assert.Same(CharactersDataAdministrator.CharactersData[0], GameManager.Instance.characterDataForCurrentLevel);
        Assert.Contains("character: floor 2, platform 2", Commands.Show());
    }

    [Fact]
    public void TheTutorialIsPlayedToTheFlag()
    {
        Launch(null);
        Assert.True(Seen("TapHint/Text"));
        // After LR the character climbs to floor 4 and takes a coin; LLL leaves it in place, and
        // LUD reaches floor 5 and clears both hints.
        Moves("LR");
        Assert.True(Seen("character: floor 4, platform 2") && Seen("MudHint/Text") && Seen("CoinsCounter/Count \"1\""));
        Moves("LLL");
        Assert.True(Seen("character: floor 4, platform 2"));
        Moves("LUD");
        Assert.True(Seen("character: floor 5, platform 1") && !Seen("TapHint") && !Seen("MudHint"));
        Moves("ULRRRRLR");
        Run("wait 2");
        Assert.True(LevelTutorialManager.TutorialDone && LevelTutorialManager.TutorialJustDone);
        Assert.Equal(5, CurrencyManager.CoinCount);
        InOrder("[sound] MudHazardExit", "[sound] FinishClaps", "[music] stop LevelLoop");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void LaterLaunchGoesToTheMainMenuKeepingThePrefs()
    {
        Launch("\"Build 04.11.19\": 1, \"TutorialDone\": 1, \"CoinCount\": 7");
        Assert.Equal(new[] { "[scene] loaded Splash", "[scene] loaded Loader", "[scene] loaded MainMenu" }, Scenes());
        Assert.Equal(7, PlayerPrefs.GetInt("CoinCount"));
    }
}
