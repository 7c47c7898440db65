using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

// The "Game" scene: mountain levels played from the confirm screen (or a level set directly) to their end.
public class GameSceneTests
{
    const string Ui = "MainCamera/Canvas/", Death = Ui + "DeathScreen/", Complete = Ui + "LevelCompleteScreen/", Pause = Ui + "PauseManager/";

    // A later launch with lives; mountain 0 picks level 1 on the menu and plays it from the confirm screen.
    static void Play(int mountain, int level, string prefs = "")
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllText(PlayerPrefs.FilePath, "{\"Build 04.11.19\": 1, \"TutorialDone\": 1, \"LivesCount\": 5" + prefs + "}");
        EngineLog.Echo = false;
        LevelTutorialManager.TutorialJustDone = false;
        Program.Start();
        Run("wait 8");
        if (mountain == 0)
        {
            Run("click LevelSelectorManager/MountainsContainer/Mountain1/Levels/Level1", "click LevelSelectorConfirmScreen/PlayButton", "wait 0.5");
            return;
        }
        GameManager.Instance.LoadLevel(LevelsAdministrator.MountainsData[mountain - 1].levelsData[level - 1], CharactersDataAdministrator.CharactersData[0]);
        Run("wait 0.5");
    }

    static void Run(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
    }

    // One tap per letter (L or R), each left to end.
    static void Flips(string sides)
    {
        foreach (char side in sides) Run("hold FlipButtons/" + (side == 'L' ? "Left" : "Right") + "Button 0.1", "wait 0.3");
    }

    static bool Seen(string text) => Commands.Show().Contains(text);
    static bool Up(string path) => Commands.Find(path) != null;
    static bool At(int floor, int platform) => Seen("character: floor " + floor + ", platform " + platform);
    static bool Coins(int count) => Seen(Ui + "LevelGUIController/CoinIcon/CoinCounterText \"" + count + "\"");
    static string Last(string kind) => EngineLog.Lines.Last(l => l.StartsWith(kind));
    static bool Loaded(string scene) => Last("[scene]") == "[scene] loaded " + scene;
    static LevelData Level => LevelManager.Instance.LevelData;

    static void InOrder(params string[] lines) => Assert.True(lines.Aggregate(0, (at, line) => at < 0 ? at : EngineLog.Lines.IndexOf(line, at)) >= 0);

    static void Restart() { LevelManager.Instance.RestartCurrentLevel(); Run("wait 0.5"); }

    [Fact]
    public void TheLevelIsBuiltAndTheFirstTapStartsThePeaks()
    {
        Play(0, 1);
        Assert.True(Loaded("Game") && LevelGenerator.Instance.floors.Count == 17 && At(2, 2) && Seen("ProgressBar [slider 0.00]"));
        Transform peaks = Object.FindObjectOfType<Peaks>().transform;
        Vector3 start = peaks.position;
        Run("wait 2");
        Flips("RR");
        Assert.True(At(4, 3) && Seen("ProgressBar [slider 0.14]") && peaks.position == start);
        Run("drag SwipeZone -20 -20", "wait 0.5");
        Assert.True(At(3, 2) && Seen("ProgressBar [slider 0.07]"));
        Run("wait 4");
        Assert.True(peaks.position.y > start.y && peaks.position.z > start.z);
    }

    [Fact]
    public void TheFlagCompletesTheLevel()
    {
        Play(1, 1, ", \"JigsawPieceTake_M1_L1\": 1");
        Flips("RLLRLLLRRLRRLR");
        Assert.True(Level.Complete && Level.GoldAppleObtain && Level.CurrentAppleCount == 2 && !LevelsAdministrator.MountainsData[0].levelsData[1].Lock);
        Assert.True(CurrencyManager.CoinCount == 6 && Seen(Complete + "Title \"Level complete!\"") && Seen(Complete + "CoinCountText \"+6\""));
        Run("wait 3");
        InOrder("[sound] FinishClaps", "[sound] LevelCompleteScreenOpen", "[sound] AppleCountScoreBoard1", "[sound] AppleCountScoreBoard2", "[sound] GoldenAppleScoreBoard");
        Assert.True(Up(Complete + "Apples/AppleSlot(Clone)/Apple/Icon") && Up(Complete + "GoldApple") && Up(Complete + "JigsawPiece") && !Seen(Complete + "ContinueButton"));
        Run("click " + Ui + "Tutorials/LevelComplete/Panel/OkButton");
        Assert.True(Seen(Complete + "ContinueButton [button]") && !Seen(Complete + "RetryButton"));
        Run("click " + Complete + "ContinueButton");
        Assert.True(Loaded("MainMenu"));
    }

    [Fact]
    public void PauseFreezesTheGame()
    {
        Play(1, 1);
        Flips("R");
        Run("click " + Pause + "PauseButton", "hold FlipButtons/LeftButton 0.1", "wait 1");
        Assert.True(Time.timeScale == 0f && At(3, 2) && Seen("PauseScreen/Title \"Paused\""));
        Run("click " + Pause + "PauseScreen/ResumeButton", "wait 0.5");
        Assert.True(Time.timeScale == 1f && At(4, 2) && !Seen("PauseScreen"));
        Run("click " + Pause + "PauseButton", "click " + Pause + "PauseScreen/BackButton");
        Assert.True(Time.timeScale == 1f && Loaded("MainMenu"));
    }

    [Fact]
    public void AFallLeavesATombstoneWithTheCoins()
    {
        Play(1, 1);
        Flips("R");
        Run("wait 12");
        Assert.True(Seen(Death + "RetryButton [button]") && !Seen(Death + "BackButton") && LivesManager.TotalLives == 1);
        Assert.True(Level.TombstonePosition == new Vector2Int(2, 3) && Level.CollectedCoinsBeforeLastDead == 1);
        Run("click " + Death + "RetryButton", "wait 1");
        Assert.Equal(Level.TombstonePosition, LevelManager.Instance.lastTombstone.GetComponentInParent<LevelBasePlatform>().position);
        Flips("RRR");
        Run("wait 1");
        Assert.True(LevelManager.Instance.lastTombstone == null && Coins(1));
    }

    [Fact]
    public void AFallCostsALifeAndAnAdOrCoinsBuyOne()
    {
        Play(1, 1, ", \"LevelComplete_M1_L1\": 1, \"TutorialFinished_Death\": 1, \"TutorialFinished_LiveOut\": 1, \"TutorialFinished_OutOfLives\": 1, \"LivesCount\": 1, \"CoinCount\": 40");
        Flips("R");
        Run("wait 11.8");
        Assert.True(Seen("Ghost/Lives/Count \"1\"") && LivesManager.TotalLives == 0);
        Run("wait 1");
        Assert.True(Seen("Ghost/Lives/Count \"0\"") && Seen(Death + "BackButton [button]") && Seen(Death + "RetryAdButton [button]"));
        Run("click " + Death + "RetryAdButton", "wait 1");
        Assert.True(EngineLog.Lines.Contains("[ad] video shown") && Loaded("Game") && LivesManager.TotalLives == 1);
        Flips("R");
        Run("wait 12", "click " + Death + "StoreButton", "wait 1");
        Assert.True(Seen("Store(Clone)/Canvas/") && Seen(Death + "RetryCoinsButton/AddLivePriceText \"30\"") && !Seen(Death + "RetryAdButton"));
        Run("click Store(Clone)/Canvas/CloseButton", "wait 1", "click " + Death + "RetryCoinsButton", "wait 1");
        Assert.True(CurrencyManager.CoinCount == 10 && LivesManager.TotalLives == 1 && !Seen(Death));
        Flips("R");
        Run("wait 12", "click " + Death + "BackButton", "wait 1");
        Assert.True(Loaded("MainMenu"));
    }

    [Fact]
    public void CoinsFlyApplesAreKeptAndTheJigsawPieceIsSaved()
    {
        Play(1, 1, ", \"JigsawPieceBoxLeftHits_M1_L1\": 1");
        Run("hold FlipButtons/RightButton 0.1", "wait 0.1");
        Assert.True(Coins(0) && Camera.main.transform.Find("Coin"));
        Run("wait 1");
        Assert.True(Coins(1) && !Camera.main.transform.Find("Coin"));
        Flips("LLRRRLLRR");
        Assert.True(At(11, 2) && Level.JigsawTake && PlayerPrefs.GetInt("JigsawPieceTake_M1_L1") == 1);
        Run("wait 1");
        Assert.True(Up(Ui + "LevelGUIController/JigsawIcon"));
        Flips("LRL");
        Assert.True(ApplesManager.Instance.TemporalApplesData[1].take && Level.CurrentAppleCount == 0);
        InOrder("[sound] JigsawPickup", "[particle] JigsawPickup", "[sound] ApplePickup", "[particle] ApplePickup");
    }

    [Fact]
    public void BoxesBreakAndJigsawBoxHitsLast()
    {
        Play(1, 1);
        Flips("RLRRR");
        Flips("R");
        Run("wait 1");
        Assert.True(At(5, 2) && Coins(3));
        Flips("LRRLLRR");
        Assert.True(At(10, 2) && Seen("JigsawBox/Canvas/Counter \"3\"") && Level.JigsawBoxLeftHits == 3);
        Restart();
        Assert.True(Seen("JigsawBox/Canvas/Counter \"3\""));
    }

    [Fact]
    public void MudHoldsRocksBounceCoinBoxesPay()
    {
        Play(1, 2);
        Flips("LRRR");
        Assert.True(At(3, 1) && Last("[sound]") == "[sound] MudHazard");
        Flips("R");
        Assert.True(At(4, 2) && EngineLog.Lines.Contains("[sound] MudHazardExit"));
        Flips("R");
        Assert.True(At(4, 2) && Last("[particle]") == "[particle] Punch");
        Flips("LRLLLLL");
        Assert.True(At(8, 1) && Coins(2));
    }

    [Fact]
    public void MushroomsDizzyHolesAndSpikesKill()
    {
        Play(1, 3);
        Flips("LR");
        Assert.True(At(4, 1) && CharacterBase.Character.FlipInfo.InvertDirection);
        Flips("L");
        Assert.True(LevelManager.Instance.LevelFail && Level.TombstonePosition == new Vector2Int(1, 5));
        Restart();
        Flips("RL");
        Assert.True(LevelManager.Instance.LevelFail && At(4, 2) && EngineLog.Lines.Contains("[particle] Dizzy(Clone)"));
    }

    [Fact]
    public void APiggyBankPaysACoinPerHit()
    {
        Play(1, 1, ", \"TutorialFinished_FreeGacha\": 1");
        Vector2Int piggy = Object.FindObjectOfType<PiggyBank>().GetComponentInParent<LevelBasePlatform>().position;
        LevelBasePlatform below = LevelGenerator.Instance.floors[piggy.y - 1].platforms[piggy.x];
        CharacterBase.Character.MoveToPosition(below.transform.position + Vector3.up * 0.5f);
        Flips(piggy.y % 2 == 1 ? "RR" : "LL");
        Run("wait 1");
        Assert.True(Coins(2) && EngineLog.Lines.Count(l => l == "[sound] PigHurt") == 2 && LevelData.LeftTimeToAppearPiggyBank.Ticks > 0);
    }
}
