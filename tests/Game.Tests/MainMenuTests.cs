/*
 * Drives the main menu and the store through the host's click, drag and wait commands and checks
 * what is shown, the saved player prefs and the managers' state. Each test launches with a prefs
 * string, mostly past the tutorials, and walks one feature: the new player's flow with the menu's
 * queued events, mountain switching, the level confirm screen, the character carousel, the store
 * screens, gacha, settings, the jigsaw picture and the mountain unlock rewards.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;
using static Player;

// The main menu and the store, played through the host's commands.
public class MainMenuTests
{
    /// <summary>
    /// Path prefixes for the store's canvas, the confirm screen and the settings screen.
    /// </summary>
    const string Store = "Store(Clone)/Canvas/", Confirm = "LevelSelectorConfirmScreen/", Set = "SettingsController/SettingsScreen/";
    const string Claim = "click LivesController/FreeLivesTimeCounter/ClaimButton";
    /// <summary>
    /// Both take 1-based numbers: Level(1, 2) is MountainsData[0].levelsData[1].
    /// </summary>
    static MountainData Mountain(int m) => LevelsAdministrator.MountainsData[m - 1];
    static LevelData Level(int m, int level) => Mountain(m).levelsData[level - 1];
    /// <summary>
    /// Counts lines of the shown hierarchy that start with a Jigsaw entry of the picture screen;
    /// the tests read each as one covered piece.
    /// </summary>
    static int CoveredPieces() => Commands.Show().Split('\n').Count(l => l.StartsWith("JigsawPictureScreen/Jigsaws/Jigsaw [Jigsaw]"));

    [Fact]
    public void ANewPlayerPlaysTheTutorialAndLevel1ThenTheMenuRunsItsEventsOneByOne()
    {
        Launch(null);
        // The tutorial level's moves, ending back on the menu.
        Moves("LRLLLLUDULRRRRLR");
        Run("wait 2");
        // The tutorial unlocked level 1: the hand marks it; the first pick loads it at once.
        Assert.True(Scene() == "MainMenu" && Seen("Tutorials/LevelTutorialComplete/Panel/MessageText \"Well done!") && !Seen("InteractionBlocker"));
        // The unlock analytics event is logged exactly once; the test's last assert checks it was
        // not logged again.
        Assert.True(Find<NextPlayableLevelIndicator>().hand.activeSelf && Count("[analytics] April 11 Level 1 Unlock") == 1);
        Assert.Equal(Commands.Find(M1 + "Level1").transform.position, Find<NextPlayableLevelIndicator>().transform.position);
        Run("click " + M1 + "Level1", "wait 1");
        // The first pick skips the confirm screen and marks the tutorial finished; the tutorial
        // controller now belongs to the Game scene.
        Assert.True(Scene() == "Game" && TutorialManager.Finished(TutorialKey.LevelTutorialComplete) && Find<TutorialManagerController>().gameObject.scene.name == "Game");
        // Level 1, the jigsaw box hit five times on the way, to the flag: its tutorial shows.
        Moves("RLLRRRLLRRRRRRLLRLR");
        Run("wait 3");
        Assert.True(LevelsAdministrator.MountainsData[0].levelsData[0].JigsawTake && Seen("Tutorials/LevelComplete/Panel/MessageText \"Level complete!"));
        // Dismiss the tutorial, then continue back to the menu, which then opens its queued
        // events.
        Run("click MainCamera/Canvas/Tutorials/LevelComplete/Panel/OkButton", "click MainCamera/Canvas/LevelCompleteScreen/ContinueButton", "wait 1");

        // The gift first, behind the blocker.
        Assert.True(Seen("MainMenuController/InteractionBlocker [button]") && Seen("Tutorials/FreeGacha/TutorialScreen/MessageText \"A gift"));
        Run("click Tutorials/FreeGacha/TutorialScreen/GachaButton", "wait 0.5");
        // The first gacha is free and the store offers no close button until it is used.
        Assert.True(Seen("UnlockButton/FreeUnlockButton \"FREE\"") && !Seen(Store + "CloseButton"));
        Run("click " + Store + "GachaStoreScreen/UnlockButton", "wait 1");
        // Exactly one character outside the default set becomes unlocked.
        Assert.Single(CharactersDataAdministrator.CharactersData, c => !c.defaultUnlocked && !c.Lock);
        Assert.True(TutorialManager.Finished(TutorialKey.FreeGacha) && CurrencyManager.CoinCount == 10);
        Run("click " + Store + "GachaStoreScreen/Result/CloseButton", "wait 0.5", "click " + Store + "CloseButton", "wait 1.5");
        // Then the jigsaw picture: 152 pieces, a third of them uncovered by the level's piece.
        Assert.True(Seen("JigsawPictureScreen/CloseButton") && CoveredPieces() == 102);
        Run("click JigsawPictureScreen/CloseButton", "wait 0.6");
        // Then level 2's unlock, the levels animated one after the other; then the blocker goes.
        Assert.True(!Seen("JigsawPictureScreen") && Commands.Find(M1 + "Level1/Highlight") != null && !Seen(M1 + "Level2/Padlock"));
        Run("wait 0.6");
        // Level 2's highlight follows 0.6 seconds later while the blocker still stands.
        Assert.True(Commands.Find(M1 + "Level2/Highlight") != null && Seen("InteractionBlocker"));
        Run("wait 1");
        // No lives left: the out-of-lives tutorial, and its claim gives the free lives.
        Assert.True(!Seen("InteractionBlocker") && Seen("Tutorials/OutOfLives/Panel/MessageText \"Out of lives!") && Seen("FreeLivesTimeCounter/LivesText \"+3\""));
        Run(Claim, "wait 0.5");
        // Claiming moves the three free lives into the total, empties the counter and swaps the
        // out-of-lives panel for the claim tutorial.
        Assert.True(LivesManager.TotalLives == 3 && Seen("FreeLivesTimeCounter/LivesText \"0\"") && !Seen("Tutorials/OutOfLives/Panel") && Seen("Tutorials/FreeLivesClaim/Panel"));
        Run("click Tutorials/FreeLivesClaim/Panel/OkButton", "click " + M1 + "Level2");
        // Closing that tutorial and tapping level 2 opens the confirm screen rather than loading
        // the level.
        Assert.True(TutorialManager.Finished(TutorialKey.FreeLivesClaim) && Seen(Confirm + "LevelNameText \"2\"") && Count("[analytics] April 11 Level 1 Unlock") == 1);
    }

    [Fact]
    public void MountainsSwitchAndShowTheirCounters()
    {
        Launch(PastTutorials + ", \"LevelLock_M1_L2\": 0, \"LastUnlockedLevelId_M1\": 2, \"AppleTake_M1_L1_A1\": 1, \"JigsawPieceTake_M1_L1\": 1");
        // Mountain 1's totals: 7 apples and 3 jigsaw pieces, one of each taken.
        Assert.True(Seen("MountainAppleCounterText \"01/07\"") && Seen("MountainJigsawCounterText \"01/03\""));
        NextPlayableLevelIndicator indicator = Find<NextPlayableLevelIndicator>();
        // With level 2 as the next playable level the hand shows, not the arrow.
        Assert.True(indicator.hand.activeSelf && !indicator.arrow.activeSelf);
        Assert.Equal(Commands.Find(M1 + "Level2").transform.position, indicator.transform.position);
        Run("click " + M1 + "Level3", "click LevelSelectorManager/CoinCounter", "click LevelSelectorManager/NextMountainButton");
        // Level 3 is locked, so no confirm screen opens; during the switch the next-mountain
        // button is off.
        Assert.True(!Seen(Confirm) && Seen("CoinCounterText \"0\"") && Seen("NextMountainButton [button, off]"));
        // The selection node stands at the shown mountain's node.
        LevelSelectorManager selector = Find<LevelSelectorManager>();
        Assert.Equal(selector.selectionNodes[1].anchoredPosition, selector.selectNode.anchoredPosition);
        Run("wait 1");
        // After the switch, mountain 2's lock asks for 5 apples with 1 counted, its counters read
        // 0 of 5 apples and 0 of 2 pieces, and no level is marked as next.
        Assert.True(Seen("Mountain2/Lock/ApplesForUnlockText \"01/05\"") && !Seen("Mountain1") && Seen("NextMountainButton [button]"));
        Assert.True(Seen("MountainAppleCounterText \"00/05\"") && Seen("MountainJigsawCounterText \"00/02\"") && Find<NextPlayableLevelIndicator>() == null);
    }

    [Fact]
    public void ConfirmScreenCyclesLevelsAndPlaysOrSellsLives()
    {
        Launch(PastTutorials + ", \"CoinCount\": 100, \"LevelLock_M1_L2\": 0, \"AppleTake_M1_L1_A1\": 1, \"AppleTake_M1_L1_A2\": 1, \"GoldAppleObtain_M1_L1\": 1, \"JigsawPieceTake_M1_L1\": 1");
        Run("click " + M1 + "Level1");
        LevelSelectorConfirmScreen confirm = Find<LevelSelectorConfirmScreen>();
        // Level 1 with both apples, the gold apple and the piece: the full icons show, and lives
        // read 0.
        Assert.True(Seen("LevelNameText \"1\"") && Seen("AppleCounterText \"02/02\"") && Seen("TotalLivesText \"0\""));
        Assert.Equal(("GoldApple", "JigsawOn"), (confirm.appleCounterIcon.sprite.name, confirm.jigsawImage.sprite.name));
        Run("click " + Confirm + "NextLevelButton");
        Assert.True(Seen("LevelNameText \"2\"") && Seen("AppleCounterText \"00/02\""));
        // Level 2 has nothing taken, so the plain icons show.
        Assert.Equal(("Apple", "JigsawOff"), (confirm.appleCounterIcon.sprite.name, confirm.jigsawImage.sprite.name));
        Run("click " + Confirm + "CloseButton", "wait 0.5");
        Assert.False(Seen(Confirm));
        // No lives left: the lives store opens instead; 100 coins buy 5 lives.
        Run("click " + M1 + "Level2", "click " + Confirm + "PlayButton", "wait 0.5");
        // With 0 lives Play opens the lives store, whose coin offer gives 5 lives.
        Assert.True(Seen(Store + "ScreenNameText \"Lives\"") && Seen("LivesObtainedForCoinsText \"x5\""));
        Run("click " + Store + "LivesStoreScreen/LivesForCoinsButton", "click " + Store + "CloseButton", "wait 0.5");
        // The purchase spends all 100 coins and the confirm screen's counter shows the 5 lives.
        Assert.True(Seen(Confirm + "LivesCounter/TotalLivesText \"5\"") && !Seen(Store) && CurrencyManager.CoinCount == 0);
        Run("click " + Confirm + "PlayButton");
        // Play now hands level 2 of mountain 1 to the GameManager.
        Assert.Same(Level(1, 2), GameManager.Instance.levelDataForCurrentLevel);
    }

    [Fact]
    public void CarouselKeepsTheLastUnlockedPick()
    {
        Launch(PastTutorials + ", \"CharacterLock_Id_3\": 0, \"LastSelectedCharacterId\": 3");
        CharacterSelectorManager selector = Find<CharacterSelectorManager>();
        // Character 3 is unlocked by pref, and the carousel lists 1 and 3 before the locked 2 and
        // 4.
        Assert.Equal(new[] { 1, 3, 2, 4 }, selector.scroll.elements.Select(e => e.characterData.UniqueId));
        Assert.Equal(3, selector.CurrentCharacter.characterData.UniqueId);
        // Each padlock shows exactly when its character is locked.
        Assert.True(selector.scroll.elements.All(e => e.transform.Find("Padlock").gameObject.activeSelf == e.characterData.Lock));
        Run("click " + M1 + "Level1", "click CharacterSelectorManager/CharacterSelectorScroll/Content/Character2/FocusButton", "wait 1");
        // Focusing locked character 2 hides the play button.
        Assert.True(selector.CurrentCharacter.characterData.UniqueId == 2 && !Seen(Confirm + "PlayButton"));
        Run("drag CharacterSelectorManager/CharacterSelectorScroll 500 0", "wait 1");
        Assert.True(selector.CurrentCharacter.characterData.UniqueId == 1 && Seen(Confirm + "PlayButton"));
        // Dragging back to character 1 saves it as the last selection.
        Assert.Equal(1, PlayerPrefs.GetInt("LastSelectedCharacterId"));
    }

    [Fact]
    public void StoreOpensOnTheAskedScreenAndSwitches()
    {
        Launch(PastTutorials);
        bool closed = false, failed = false;
        // The second argument is the callback run when the store closes; the test sets closed
        // there.
        StoreManager.Open(StoreScreenType.Lives, () => closed = true);
        Run("wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Lives\"") && Seen(Store + "Selector/NextButton [button]"));
        Run("click " + Store + "Selector/NextButton", "wait 0.5");
        // Coins set after the store opened still reach its counter.
        CurrencyManager.CoinCount = 42;
        Assert.True(Seen(Store + "ScreenNameText \"Shop\"") && !Seen("LivesStoreScreen") && Seen(Store + "CoinsCounterText \"42\""));
        // The billing stand-in answers unpaid: the fail event fires, nothing is granted.
        var helper = Commands.Find(Store + "IAPStoreScreen/purchase1Button").GetComponent<IAP_EditorHelper>();
        ((OnPurchaseProccessCompleted)helper.Get("OnFail")).AddListener(p => failed = true);
        Run("click " + Store + "IAPStoreScreen/purchase1Button");
        // Neither coins nor lives change on the failed purchase.
        Assert.True(failed && CurrencyManager.CoinCount == 42 && LivesManager.TotalLives == 0 && EngineLog.Lines.Contains("[purchase] com.rensavia.framework.purchase1 failed: unpaid"));
        Run("click " + Store + "CloseButton", "wait 0.5");
        Assert.True(closed && !Seen(Store));
        // An open without a callback leaves none behind.
        closed = false;
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/LivesButton", "wait 0.5", "click " + Store + "CloseButton", "wait 0.5");
        Assert.False(closed || Seen(Store));
    }

    [Fact]
    public void DropdownOpensTheLivesAndGachaStores()
    {
        Launch(PastTutorials);
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/LivesButton", "wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Lives\""));
        Run("click " + Store + "CloseButton", "wait 0.5", "click MainMenuDropdown/Menu/GachaButton", "wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Gacha\"") && Seen(Store + "Selector/NextButton"));
        Run("click " + Store + "CloseButton", "click MainMenuDropdown/Menu/CloseButton", "wait 0.5");
        // Closing the store and then the menu leaves neither open.
        Assert.False(Seen(Store) || Seen("MainMenuDropdown/Menu/"));
    }

    [Fact]
    public void GachaSpendsCoinsOnALockedCharacter()
    {
        Launch(PastTutorials + ", \"CoinCount\": 250");
        Run("click GachaManager/GachaButton", "wait 0.5", "click " + Store + "GachaStoreScreen/UnlockButton", "wait 1");
        Assert.Single(CharactersDataAdministrator.CharactersData, c => !c.defaultUnlocked && !c.Lock);
        // The pull costs 200 coins: 250 - 200 = 50 remain, and the gacha button is gone.
        Assert.True(Seen("GachaStoreScreen/Result/CloseButton") && Seen("CoinsCounterText \"50\"") && !Seen("GachaManager/GachaButton"));
    }

    [Fact]
    public void SettingsTogglesPersistAcrossARelaunch()
    {
        Launch(PastTutorials + ", \"MusicMute\": 1");
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/SettingsButton");
        // MusicMute 1 starts with music off; the other two toggles start on.
        Assert.True(Seen("MusicToggle [toggle off]") && Seen("SfxToggle [toggle on]") && Seen("NotificationsToggle [toggle on]"));
        Run("click " + Set + "MusicToggle", "click " + Set + "SfxToggle", "click " + Set + "NotificationsToggle", "click " + Set + "HyperButton");
        var audio = Hyper.AudioManager.AudioManager;
        // Each click flips its toggle: the music track's volume reads 0 and the SFX track's -80.
        Assert.Equal((0f, -80f), (audio.GetTrackVolume("MUSIC"), audio.GetTrackVolume("SFX")));
        // Notifications are off and the hyper button logged a URL.
        Assert.True(!NotificationScheduler.Enabled && EngineLog.Lines.Contains("[url] https://studio.example/"));
        Run("click " + Set + "CloseButton", "wait 0.5");
        Assert.False(Seen("SettingsScreen"));
        Relaunch();
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/SettingsButton");
        // After the relaunch all three toggles keep their flipped state, and the SFX track is at
        // -80 again.
        Assert.True(Seen("MusicToggle [toggle on]") && Seen("SfxToggle [toggle off]") && Seen("NotificationsToggle [toggle off]"));
        Assert.Equal(-80f, Hyper.AudioManager.AudioManager.GetTrackVolume("SFX"));
    }

    [Fact]
    public void JigsawButtonShowsThePictureWithThePiecesRevealedBefore()
    {
        Launch(PastTutorials + ", \"JigsawState_M1_P7\": 0");
        Run("click JigsawPictureManager/JigsawButton", "wait 0.5");
        // JigsawState_M1_P7 set to 0 leaves 151 covered: 152 - 151 = 1 piece shown.
        Assert.True(Seen("JigsawPictureScreen/CloseButton") && CoveredPieces() == 151);
        Run("click JigsawPictureScreen/CloseButton", "wait 0.5");
        Assert.False(Seen("JigsawPictureScreen"));
    }

    [Fact]
    public void UnlockedMountainAndSecretCharacterAreShown()
    {
        // The callback given to Launch sets level 3's gold apple and unlocks mountain 2 in code,
        // next to the prefs for levels 1 and 2.
        Launch(PastTutorials + ", \"LevelLock_M1_L2\": 0, \"LevelLock_M1_L3\": 0, \"GoldAppleObtain_M1_L1\": 1, \"GoldAppleObtain_M1_L2\": 1",
            () => { Level(1, 3).GoldAppleObtain = true; Mountain(2).Unlock(); });
        // With all three gold apples of mountain 1 its secret character is unlocked and its screen
        // shows.
        Assert.True(Seen("MountainSecretCharacterScreen/Title") && !Mountain(1).secretCharacter.Lock);
        Run("click MountainSecretCharacterScreen/CloseButton", "wait 3.5");
        // 3.5 seconds after closing it, the view has moved to mountain 2, whose lock is gone, and
        // its character screen shows.
        Assert.True(!Seen("MountainSecretCharacterScreen") && Seen("MountainCharacterScreen/Title") && !Seen("Mountain2/Lock") && !Seen("Mountain1"));
        Run("click MountainCharacterScreen/CloseButton", "wait 1");
        Assert.False(Seen("MountainCharacterScreen") || Seen("InteractionBlocker"));
        // Mountain 2's default character is unlocked and the next-level hand shows again.
        Assert.True(Find<NextPlayableLevelIndicator>().hand.activeSelf && !Mountain(2).defaultCharacter.Lock);
    }
}
