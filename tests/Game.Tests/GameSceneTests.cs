/*
 * Plays the Game scene through the host: each test launches with chosen player prefs, enters a
 * level either from the main menu or by loading it directly, and drives the character with move
 * strings, clicks, drags and waits. It then checks the character's floor and platform, the HUD
 * texts, logged sounds and particles, and the level, lives and coin state. Play sets up every
 * test; the small helpers read the shown state and the engine log.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;
using static Player;

// The "Game" scene: mountain levels played from the confirm screen (or a level set directly) to their end.
public class GameSceneTests
{
    /// <summary>
    /// Path prefixes under the main camera's canvas; each test appends a child name to them.
    /// </summary>
    const string Ui = "MainCamera/Canvas/", Death = Ui + "DeathScreen/", Complete = Ui + "LevelCompleteScreen/", Pause = Ui + "PauseManager/";

    // A later launch with lives; mountain 0 picks level 1 on the menu and plays it from the confirm screen.
    static void Play(int mountain, int level, string prefs = "")
    {
        // Any extra prefs text is spliced into the launch string, so it must begin with a comma,
        // as every caller's does.
        Launch(PastTutorial + ", \"LivesCount\": 5" + prefs);
        if (mountain == 0)
        {
            // The menu path ignores the level argument and returns before the direct load below.
            Run("click " + M1 + "Level1", "click LevelSelectorConfirmScreen/PlayButton", "wait 0.5");
            return;
        }
        // Mountain and level are 1-based: Play(1, 3) loads MountainsData[0].levelsData[2] with the
        // first character.
        GameManager.Instance.LoadLevel(LevelsAdministrator.MountainsData[mountain - 1].levelsData[level - 1], CharactersDataAdministrator.CharactersData[0]);
        Run("wait 0.5");
    }

    static bool Up(string path) => Commands.Find(path) != null;
    static bool At(int floor, int platform) => Seen("character: floor " + floor + ", platform " + platform);
    static bool Coins(int count) => Seen(Ui + "LevelGUIController/CoinIcon/CoinCounterText \"" + count + "\"");
    /// <summary>
    /// LINQ Last throws if no log line has the prefix.
    /// </summary>
    static string Last(string kind) => EngineLog.Lines.Last(l => l.StartsWith(kind));
    static LevelData Level => LevelManager.Instance.LevelData;

    /// <summary>
    /// Restarts the level in place and waits half a second, as Play does after loading.
    /// </summary>
    static void Restart() { LevelManager.Instance.RestartCurrentLevel(); Run("wait 0.5"); }

    [Fact]
    public void TheLevelIsBuiltAndTheFirstTapStartsThePeaks()
    {
        Play(0, 1);
        // A fresh run: 17 floors, the character on floor 2, platform 2, and the progress bar at 0.
        Assert.True(Scene() == "Game" && LevelGenerator.Instance.floors.Count == 17 && At(2, 2) && Seen("ProgressBar [slider 0.00]"));
        Transform peaks = Object.FindObjectOfType<Peaks>().transform;
        Vector3 start = peaks.position;
        Run("wait 2");
        Moves("RR");
        // Two floors up the bar reads 0.14, yet the peaks have not moved, even after the
        // two-second wait before the first move.
        Assert.True(At(4, 3) && Seen("ProgressBar [slider 0.14]") && peaks.position == start);
        Run("drag SwipeZone -20 -20", "wait 0.5");
        // A downward swipe drops the character one floor and the bar falls back to 0.07.
        Assert.True(At(3, 2) && Seen("ProgressBar [slider 0.07]"));
        Run("wait 4");
        Assert.True(peaks.position.y > start.y && peaks.position.z > start.z);
    }

    [Fact]
    public void TheFlagCompletesTheLevelAndItsApplesUnlockTheNextMountain()
    {
        // Three of the five apples that open mountain 2 taken before; level 1 holds the other two.
        Play(1, 1, ", \"JigsawPieceTake_M1_L1\": 1, \"AppleTake_M1_L2_A1\": 1, \"AppleTake_M1_L2_A2\": 1, \"AppleTake_M1_L3_A1\": 1");
        Moves("RLLRLLLRRLRRLR");
        // Reaching the flag completes the level with both of its apples, which earns the gold
        // apple, and unlocks level 2.
        Assert.True(Level.Complete && Level.GoldAppleObtain && Level.CurrentAppleCount == 2 && !LevelsAdministrator.MountainsData[0].levelsData[1].Lock);
        Assert.True(CurrencyManager.CoinCount == 6 && Seen(Complete + "Title \"Level complete!\"") && Seen(Complete + "CoinCountText \"+6\""));
        Assert.False(LevelsAdministrator.MountainsData[1].Lock);
        Run("wait 3");
        InOrder("[sound] FinishClaps", "[sound] LevelCompleteScreenOpen", "[sound] AppleCountScoreBoard1", "[sound] AppleCountScoreBoard2", "[sound] GoldenAppleScoreBoard");
        // Before the level-complete tutorial is dismissed the continue button is not shown.
        Assert.True(Up(Complete + "Apples/AppleSlot(Clone)/Apple/Icon") && Up(Complete + "GoldApple") && Up(Complete + "JigsawPiece") && !Seen(Complete + "ContinueButton"));
        Run("click " + Ui + "Tutorials/LevelComplete/Panel/OkButton");
        Assert.True(Seen(Complete + "ContinueButton [button]") && !Seen(Complete + "RetryButton"));
        Run("click " + Complete + "ContinueButton", "wait 1");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void AfterTheFlagTheCompleteScreenTakesThePointer()
    {
        Play(1, 1, ", \"TutorialFinished_LevelComplete\": 1");
        // Puts the character straight on floor 15, platform 1, so a single right flip finishes the
        // level.
        LevelBasePlatform below = LevelGenerator.Instance.floors[15].platforms[1];
        CharacterBase.Character.MoveToPosition(below.transform.position + Vector3.up * 0.5f);
        Moves("R");
        Run("wait 3");
        int coins = CurrencyManager.CoinCount;
        Assert.True(Seen(Complete + "ContinueButton [button]") && coins > 0);
        Run("drag SwipeZone -20 -20", "wait 0.5", "hold FlipButtons/LeftButton 0.1", "wait 3");
        // With the complete screen up, the swipe and the flip button change nothing: the character
        // stays on floor 16, the claps play once and the coin count is unchanged.
        Assert.True(At(16, 2) && Count("[sound] FinishClaps") == 1 && CurrencyManager.CoinCount == coins);
    }

    [Fact]
    public void AMissedAppleLeavesItsSlotEmptyAndTheGoldAppleWaitsForIt()
    {
        Play(1, 1, ", \"LevelComplete_M1_L1\": 1, \"TutorialFinished_LevelComplete\": 1");
        Moves("RLLRLLLRRLRLRR");
        Run("wait 3");
        // The taken apple fills the original slot; the cloned slot stays empty and no gold apple
        // is awarded.
        Assert.True(Seen(Complete + "Apples/AppleSlot/Apple/Icon [Apple]") && Seen(Complete + "Apples/AppleSlot(Clone) [AppleSlot]"));
        Assert.False(Seen(Complete + "Apples/AppleSlot(Clone)/Apple") || Seen(Complete + "GoldApple") || Level.GoldAppleObtain);
        // The next run takes only the other apple: every apple of the level has been taken, the gold apple is won.
        Run("click " + Complete + "RetryButton", "wait 0.5");
        // A route that shares only its first five moves with the earlier one and takes the other
        // apple.
        Moves("RLLRLRRLLLRRLR");
        Run("wait 3");
        Assert.True(Level.GoldAppleObtain && Seen(Complete + "GoldApple [GoldApple]") && Seen(Complete + "Apples/AppleSlot [AppleSlot]"));
    }

    [Fact]
    public void PauseFreezesTheGame()
    {
        Play(1, 1);
        Moves("R");
        // Paused in the middle of a flip: it stays in the air until the game resumes.
        Run("hold FlipButtons/LeftButton 0.1", "click " + Pause + "PauseButton", "wait 1");
        // Time.timeScale 0 holds the character mid-flip.
        Assert.True(Time.timeScale == 0f && Seen("character: in the air") && Seen("PauseScreen/Title \"Paused\""));
        Run("click " + Pause + "PauseScreen/ResumeButton", "wait 0.5");
        // Resuming restores scale 1 and lets the flip finish on floor 4, platform 2.
        Assert.True(Time.timeScale == 1f && At(4, 2) && !Seen("PauseScreen"));
        // The screen covers the flip buttons.
        Run("click " + Pause + "PauseButton", "hold FlipButtons/LeftButton 0.1", "click " + Pause + "PauseScreen/ResumeButton", "wait 0.5");
        // The hold made while paused did not flip the character.
        Assert.True(At(4, 2));
        Run("click " + Pause + "PauseButton", "click " + Pause + "PauseScreen/BackButton");
        Assert.True(Time.timeScale == 1f && Scene() == "MainMenu");
    }

    [Fact]
    public void AFallLeavesATombstoneWithTheCoins()
    {
        Play(1, 1);
        Moves("R");
        Run("wait 12");
        // Standing still for 12 seconds after one flip ends in the death screen, with only a retry
        // button.
        Assert.True(Seen(Death + "RetryButton [button]") && !Seen(Death + "BackButton") && LivesManager.TotalLives == 1);
        // The tombstone records where the character died and the one coin picked up before.
        Assert.True(Level.TombstonePosition == new Vector2Int(2, 3) && Level.CollectedCoinsBeforeLastDead == 1);
        Run("click " + Death + "RetryButton", "wait 1");
        // After the retry the tombstone sits on the platform at the recorded position.
        Assert.Equal(Level.TombstonePosition, LevelManager.Instance.lastTombstone.GetComponentInParent<LevelBasePlatform>().position);
        Moves("RRR");
        Run("wait 1");
        // Reaching it removes the tombstone and gives the coin back, so the counter shows 1.
        Assert.True(LevelManager.Instance.lastTombstone == null && Coins(1));
    }

    [Fact]
    public void AFallCostsALifeAndAnAdOrCoinsBuyOne()
    {
        Play(1, 1, ", \"LevelComplete_M1_L1\": 1, \"TutorialFinished_Death\": 1, \"TutorialFinished_LiveOut\": 1, \"TutorialFinished_OutOfLives\": 1, \"LivesCount\": 1, \"CoinCount\": 40");
        Moves("R");
        Run("wait 11.8");
        // At 11.8 seconds the life is already spent while the ghost still shows 1; a second later
        // it shows 0.
        Assert.True(Seen("Ghost/Lives/Count \"1\"") && LivesManager.TotalLives == 0);
        Run("wait 1");
        Assert.True(Seen("Ghost/Lives/Count \"0\"") && Seen(Death + "BackButton [button]") && Seen(Death + "RetryAdButton [button]"));
        Run("click " + Death + "RetryAdButton", "wait 1");
        Assert.True(EngineLog.Lines.Contains("[ad] video shown") && Scene() == "Game" && LivesManager.TotalLives == 1);
        Moves("R");
        Run("wait 12", "click " + Death + "StoreButton", "wait 1");
        Assert.True(Seen("Store(Clone)/Canvas/") && Seen(Death + "RetryCoinsButton/AddLivePriceText \"30\"") && !Seen(Death + "RetryAdButton"));
        Run("click Store(Clone)/Canvas/CloseButton", "wait 1", "click " + Death + "RetryCoinsButton", "wait 1");
        // The coin retry costs 30: 40 - 30 = 10 coins left and one life back.
        Assert.True(CurrencyManager.CoinCount == 10 && LivesManager.TotalLives == 1 && !Seen(Death));
        Moves("R");
        Run("wait 12", "click " + Death + "BackButton", "wait 1");
        Assert.True(Scene() == "MainMenu");
    }

    [Fact]
    public void CoinsFlyApplesAreKeptAndTheJigsawPieceIsSaved()
    {
        Play(1, 1, ", \"JigsawPieceBoxLeftHits_M1_L1\": 1");
        Run("hold FlipButtons/RightButton 0.1", "wait 0.1");
        // The coin flies as a child of the camera before the counter counts it.
        Assert.True(Coins(0) && Camera.main.transform.Find("Coin"));
        Run("wait 1");
        Assert.True(Coins(1) && !Camera.main.transform.Find("Coin"));
        Moves("LLRRRLLRR");
        // The jigsaw piece is written to PlayerPrefs as soon as it is taken.
        Assert.True(At(11, 2) && Level.JigsawTake && PlayerPrefs.GetInt("JigsawPieceTake_M1_L1") == 1);
        Run("wait 1");
        Assert.True(Up(Ui + "LevelGUIController/JigsawIcon"));
        Moves("LRL");
        // The apple is marked taken in ApplesManager's temporal data while the level's apple count
        // stays 0.
        Assert.True(ApplesManager.Instance.TemporalApplesData[1].take && Level.CurrentAppleCount == 0);
        InOrder("[sound] JigsawPickup", "[particle] JigsawPickup", "[sound] ApplePickup", "[particle] ApplePickup");
    }

    [Fact]
    public void BoxesBreakAndJigsawBoxHitsLast()
    {
        Play(1, 1);
        Moves("RLRRR");
        Moves("R");
        Run("wait 1");
        Assert.True(At(5, 2) && Coins(3));
        Moves("LRRLLRR");
        // The jigsaw box shows three hits left; the restart below keeps that count.
        Assert.True(At(10, 2) && Seen("JigsawBox/Canvas/Counter \"3\"") && Level.JigsawBoxLeftHits == 3);
        Restart();
        Assert.True(Seen("JigsawBox/Canvas/Counter \"3\""));
    }

    [Fact]
    public void MudHoldsRocksBounceCoinBoxesPay()
    {
        Play(1, 2);
        Moves("LRRR");
        Assert.True(At(3, 1) && Last("[sound]") == "[sound] MudHazard");
        Moves("R");
        Assert.True(At(4, 2) && EngineLog.Lines.Contains("[sound] MudHazardExit"));
        Moves("R");
        // A rock sends the character back: it stays on floor 4, platform 2, with a Punch particle.
        Assert.True(At(4, 2) && Last("[particle]") == "[particle] Punch");
        Moves("LRLLLLL");
        Assert.True(At(8, 1) && Coins(2));
    }

    [Fact]
    public void MushroomsDizzyHolesAndSpikesKill()
    {
        Play(1, 3);
        Moves("LR");
        // A mushroom inverts the flip direction.
        Assert.True(At(4, 1) && CharacterBase.Character.FlipInfo.InvertDirection);
        Moves("L");
        // The next flip ends the run, with the tombstone at (1, 5).
        Assert.True(LevelManager.Instance.LevelFail && Level.TombstonePosition == new Vector2Int(1, 5));
        Restart();
        Moves("RL");
        // After a restart another route fails on floor 4 with the Dizzy particle.
        Assert.True(LevelManager.Instance.LevelFail && At(4, 2) && EngineLog.Lines.Contains("[particle] Dizzy(Clone)"));
    }

    [Fact]
    public void APiggyBankPaysACoinPerHit()
    {
        Play(1, 1, ", \"TutorialFinished_FreeGacha\": 1");
        Vector2Int piggy = Object.FindObjectOfType<PiggyBank>().GetComponentInParent<LevelBasePlatform>().position;
        // The platform on the floor beneath the piggy bank, at the same index.
        LevelBasePlatform below = LevelGenerator.Instance.floors[piggy.y - 1].platforms[piggy.x];
        CharacterBase.Character.MoveToPosition(below.transform.position + Vector3.up * 0.5f);
        // Floor parity picks the flip direction: an odd piggy floor takes "RR", an even one "LL";
        // the two flips make two hits.
        Moves(piggy.y % 2 == 1 ? "RR" : "LL");
        Run("wait 1");
        // Two hits pay two coins and two PigHurt sounds, and start the timer before the piggy bank
        // appears again.
        Assert.True(Coins(2) && EngineLog.Lines.Count(l => l == "[sound] PigHurt") == 2 && LevelData.LeftTimeToAppearPiggyBank.Ticks > 0);
    }
}
