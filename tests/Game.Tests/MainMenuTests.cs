using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

// The main menu and the store, played through the host's commands on a later launch.
public class MainMenuTests : IDisposable
{
    const string Done = ", \"TutorialFinished_LiveOut\": 1, \"TutorialFinished_OutOfLives\": 1, \"TutorialFinished_FreeLivesClaim\": 1, \"TutorialFinished_FreeGacha\": 1";
    const string M1 = "LevelSelectorManager/MountainsContainer/Mountain1/Levels/", Store = "Store(Clone)/Canvas/", Confirm = "LevelSelectorConfirmScreen/";
    const string Set = "SettingsController/SettingsScreen/", Claim = "click LivesController/FreeLivesTimeCounter/ClaimButton";
    readonly string prefs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public void Dispose() => File.Delete(prefs);

    // The preferences a player's history left, then splash, loader and menu; `before` runs before the menu loads.
    void Launch(string history, Action before = null)
    {
        File.WriteAllText(prefs, "{\"Build 04.11.19\": 1, \"TutorialDone\": 1" + history + "}");
        PlayerPrefs.FilePath = prefs;
        Program.Start();
        before?.Invoke();
        for (int i = 0; i < 500 && !EngineLog.Lines.Contains("[scene] loaded MainMenu"); i++) Engine.Frame();
        Run("wait 0.7");
    }

    static void Run(params string[] lines) { foreach (string line in lines) Commands.Run(line); }
    static bool Seen(string line) => Commands.Show().Contains(line);
    static MountainData Mountain(int m) => LevelsAdministrator.MountainsData[m - 1];
    static LevelData Level(int m, int level) => Mountain(m).levelsData[level - 1];
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    [Fact]
    public void MenuRunsItsEventsInOrderThenTheFirstPickLoadsAtOnce()
    {
        Launch(", \"TutorialJustDone\": 1" + Done, () => { Level(1, 1).JigsawTake = true; Level(1, 2).Lock = false; });
        Assert.True(EngineLog.Lines.Contains("[music] MainMenu") && Seen("MainMenuController/InteractionBlocker [button]") && Seen("Tutorials/LevelTutorialComplete/Panel/MessageText \"Well done!"));
        // JigsawTake (priority 1) first: 152 pieces / 3 levels = 50 taken away.
        Assert.Equal(50, Find<JigsawPictureScreen>().GetComponentsInChildren<JigsawPictureElement>(true).Count(p => !p.gameObject.activeSelf));
        Run("click JigsawPictureScreen/CloseButton", "wait 0.6");
        // Then AnimateMountainLevels (3): one level after the other.
        Assert.True(Find<JigsawPictureScreen>() == null && Commands.Find(M1 + "Level1/Highlight") != null);
        Run("wait 0.6");
        Assert.True(Commands.Find(M1 + "Level2/Highlight") != null && Seen("InteractionBlocker"));
        Run("wait 0.8");
        Assert.False(Seen("InteractionBlocker"));
        Run("click " + M1 + "Level1");
        Assert.Equal((Level(1, 1), 1), (GameManager.Instance.levelDataForCurrentLevel, GameManager.Instance.characterDataForCurrentLevel.UniqueId));
        Assert.True(TutorialManager.Finished(TutorialKey.LevelTutorialComplete) && EngineLog.Lines.Exists(l => l.Contains("'Game'") || l.Contains("loaded Game")));
    }

    [Fact]
    public void MountainsSwitchAndShowTheirCounters()
    {
        Launch(Done + ", \"LevelLock_M1_L2\": 0, \"LastUnlockedLevelId_M1\": 2, \"AppleTake_M1_L1_A1\": 1, \"JigsawPieceTake_M1_L1\": 1");
        Assert.True(Seen("MountainAppleCounterText \"01/07\"") && Seen("MountainJigsawCounterText \"01/03\""));
        NextPlayableLevelIndicator indicator = Find<NextPlayableLevelIndicator>();
        Assert.True(indicator.hand.activeSelf && !indicator.arrow.activeSelf);
        Assert.Equal(Commands.Find(M1 + "Level2").transform.position, indicator.transform.position);
        Run("click " + M1 + "Level3", "click LevelSelectorManager/CoinCounter", "click LevelSelectorManager/NextMountainButton");
        Assert.True(!Seen(Confirm) && Seen("CoinCounterText \"100\"") && Seen("NextMountainButton [button, off]"));
        Run("wait 1");
        Assert.True(Seen("Mountain2/Lock/ApplesForUnlockText \"01/05\"") && !Seen("Mountain1") && Seen("NextMountainButton [button]"));
        Assert.True(Seen("MountainAppleCounterText \"00/05\"") && Seen("MountainJigsawCounterText \"00/02\"") && Find<NextPlayableLevelIndicator>() == null);
    }

    [Fact]
    public void ConfirmScreenCyclesLevelsAndPlaysOrSellsLives()
    {
        Launch(Done + ", \"CoinCount\": 100, \"LevelLock_M1_L2\": 0, \"AppleTake_M1_L1_A1\": 1, \"AppleTake_M1_L1_A2\": 1, \"GoldAppleObtain_M1_L1\": 1, \"JigsawPieceTake_M1_L1\": 1");
        Run("click " + M1 + "Level1");
        LevelSelectorConfirmScreen confirm = Find<LevelSelectorConfirmScreen>();
        Assert.True(Seen("LevelNameText \"1\"") && Seen("AppleCounterText \"02/02\"") && Seen("TotalLivesText \"0\""));
        Assert.Equal(("GoldApple", "JigsawOn"), (confirm.appleCounterIcon.sprite.name, confirm.jigsawImage.sprite.name));
        Run("click " + Confirm + "NextLevelButton");
        Assert.True(Seen("LevelNameText \"2\"") && Seen("AppleCounterText \"00/02\""));
        Assert.Equal(("Apple", "JigsawOff"), (confirm.appleCounterIcon.sprite.name, confirm.jigsawImage.sprite.name));
        Run("click " + Confirm + "CloseButton", "wait 0.5");
        Assert.False(Seen(Confirm));
        // No lives left: the lives store opens instead; 100 coins buy 5 lives.
        Run("click " + M1 + "Level2", "click " + Confirm + "PlayButton", "wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Lives\"") && Seen("LivesObtainedForCoinsText \"x5\""));
        Run("click " + Store + "LivesStoreScreen/LivesForCoinsButton", "click " + Store + "CloseButton", "wait 0.5");
        Assert.True(Seen(Confirm + "LivesCounter/TotalLivesText \"5\"") && !Seen(Store) && CurrencyManager.CoinCount == 0);
        Run("click " + Confirm + "PlayButton");
        Assert.Same(Level(1, 2), GameManager.Instance.levelDataForCurrentLevel);
    }

    [Fact]
    public void CarouselKeepsTheLastUnlockedPick()
    {
        Launch(Done + ", \"CharacterLock_Id_3\": 0, \"LastSelectedCharacterId\": 3");
        CharacterSelectorManager selector = Find<CharacterSelectorManager>();
        Assert.Equal(new[] { 1, 3, 2, 4 }, selector.scroll.elements.Select(e => e.characterData.UniqueId));
        Assert.Equal(3, selector.CurrentCharacter.characterData.UniqueId);
        Assert.True(selector.scroll.elements.All(e => e.transform.Find("Padlock").gameObject.activeSelf == e.characterData.Lock));
        Run("click " + M1 + "Level1", "click CharacterSelectorManager/CharacterSelectorScroll/Content/Character2/FocusButton", "wait 1");
        Assert.True(selector.CurrentCharacter.characterData.UniqueId == 2 && !Seen(Confirm + "PlayButton"));
        Run("drag CharacterSelectorManager/CharacterSelectorScroll 500 0", "wait 1");
        Assert.True(selector.CurrentCharacter.characterData.UniqueId == 1 && Seen(Confirm + "PlayButton"));
        Assert.Equal(1, PlayerPrefs.GetInt("LastSelectedCharacterId"));
    }

    [Fact]
    public void FreeGachaTutorialGivesOneCharacter()
    {
        Launch(", \"TutorialFinished_LiveOut\": 1, \"LivesCount\": 2", () => GameManager.Instance.levelDataForCurrentLevel = Level(1, 1));
        Assert.True(Seen("Tutorials/FreeGacha/TutorialScreen/MessageText \"A gift"));
        Run("click Tutorials/FreeGacha/TutorialScreen/GachaButton", "wait 0.5");
        Assert.True(Seen("UnlockButton/FreeUnlockButton \"FREE\"") && !Seen(Store + "CloseButton") && !Seen(Store + "Selector"));
        Run("click " + Store + "GachaStoreScreen/UnlockButton", "wait 1");
        Assert.True(TutorialManager.Finished(TutorialKey.FreeGacha) && !Seen("Tutorials/FreeGacha/TutorialScreen") && CurrencyManager.CoinCount == 0);
        Assert.Single(CharactersDataAdministrator.CharactersData, c => !c.defaultUnlocked && !c.Lock);
        Run("click " + Store + "GachaStoreScreen/Result/CloseButton", "wait 0.5", "click " + Store + "CloseButton", "wait 1");
        Assert.False(Seen(Store) || Seen("InteractionBlocker"));
    }

    [Fact]
    public void OutOfLivesTutorialThenFreeLivesAreClaimed()
    {
        Launch(", \"TutorialFinished_LiveOut\": 1, \"TutorialFinished_FreeGacha\": 1");
        Assert.True(Seen("Tutorials/OutOfLives/Panel/MessageText \"Out of lives!") && Seen("FreeLivesTimeCounter/LivesText \"+3\""));
        Run(Claim, "wait 0.5");
        Assert.True(Seen("TotalLivesText \"3\"") && !Seen("Tutorials/OutOfLives/Panel"));
        Run("click Tutorials/FreeLivesClaim/Panel/OkButton");
        Assert.True(TutorialManager.Finished(TutorialKey.FreeLivesClaim) && !Seen("Tutorials/FreeLivesClaim/Panel"));
        // Two and a half refills: two are claimed, the half keeps going.
        DatesManager.UpdateDate(LivesManager.LastFreeLivesClaimDateKey, DateTime.Now.AddSeconds(-2.5 * LivesManager.TimeForAddFreeLive));
        Run(Claim, "wait 0.5");
        Assert.True(Seen("TotalLivesText \"5\"") && Seen("LivesText \"0\""));
        Assert.InRange(LivesManager.LeftTimeForOneFreeLive.TotalSeconds, 290, 300);
    }

    [Fact]
    public void StoreOpensOnTheAskedScreenAndSwitches()
    {
        Launch(Done);
        bool closed = false, failed = false;
        StoreManager.Open(StoreScreenType.Lives, () => closed = true);
        Run("wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Lives\"") && Seen(Store + "Selector/NextButton [button]"));
        Run("click " + Store + "Selector/NextButton", "wait 0.5");
        CurrencyManager.CoinCount = 42;
        Assert.True(Seen(Store + "ScreenNameText \"Shop\"") && !Seen("LivesStoreScreen") && Seen(Store + "CoinsCounterText \"42\""));
        // The billing stand-in answers unpaid: the fail event fires, nothing is granted.
        var helper = Commands.Find(Store + "IAPStoreScreen/purchase1Button").GetComponent<IAP_EditorHelper>();
        ((OnPurchaseProccessCompleted)helper.Get("OnFail")).AddListener(p => failed = true);
        Run("click " + Store + "IAPStoreScreen/purchase1Button");
        Assert.True(failed && CurrencyManager.CoinCount == 42 && LivesManager.TotalLives == 0 && EngineLog.Lines.Contains("[purchase] com.rensavia.framework.purchase1 failed: unpaid"));
        Run("click " + Store + "CloseButton", "wait 0.5");
        Assert.True(closed && !Seen(Store));
    }

    [Fact]
    public void DropdownGachaSettingsAndJigsawButton()
    {
        Launch(Done + ", \"CoinCount\": 250, \"MusicMute\": 1, \"JigsawState_M1_P7\": 0");
        Assert.True(Seen("GachaManager/GachaButton [button]"));
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/LivesButton", "wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Lives\""));
        Run("click " + Store + "CloseButton", "wait 0.5", "click MainMenuDropdown/Menu/GachaButton", "wait 0.5");
        Assert.True(Seen(Store + "ScreenNameText \"Gacha\"") && Seen(Store + "Selector/NextButton"));
        Run("click " + Store + "GachaStoreScreen/UnlockButton", "wait 1");
        Assert.Single(CharactersDataAdministrator.CharactersData, c => !c.defaultUnlocked && !c.Lock);
        Assert.True(Seen("GachaStoreScreen/Result/CloseButton") && !Seen("RetryButton") && Seen("CoinsCounterText \"50\"") && !Seen("GachaManager/GachaButton"));
        Run("click " + Store + "CloseButton", "wait 0.5", "click MainMenuDropdown/Menu/SettingsButton");
        Assert.True(Seen("MusicToggle [toggle off]") && Seen("SfxToggle [toggle on]") && Seen("NotificationsToggle [toggle on]"));
        var audio = Hyper.AudioManager.AudioManager;
        Run("click " + Set + "MusicToggle", "click " + Set + "SfxToggle", "click " + Set + "NotificationsToggle", "click " + Set + "HyperButton");
        Assert.Equal((0f, -80f, 0, 1), (audio.GetTrackVolume("MUSIC"), audio.GetTrackVolume("SFX"), PlayerPrefs.GetInt("MusicMute"), PlayerPrefs.GetInt("SFXMute")));
        Assert.True(!NotificationScheduler.Enabled && EngineLog.Lines.Contains("[url] https://studio.example/"));
        Run("click " + Set + "CloseButton", "click MainMenuDropdown/Menu/CloseButton", "wait 0.5");
        Assert.False(Seen("SettingsScreen") || Seen("MainMenuDropdown/Menu/"));
        Run("click JigsawPictureManager/JigsawButton", "wait 0.5");
        // The piece revealed on an earlier visit shows uncovered.
        Assert.True(Seen("JigsawPictureScreen/CloseButton") && Find<JigsawPictureScreen>().GetComponentsInChildren<JigsawPictureElement>(true).Count(p => !p.gameObject.activeSelf) == 1);
    }

    [Fact]
    public void UnlockedMountainAndSecretCharacterAreShown()
    {
        Launch(Done + ", \"LevelLock_M1_L2\": 0, \"LevelLock_M1_L3\": 0, \"GoldAppleObtain_M1_L1\": 1, \"GoldAppleObtain_M1_L2\": 1",
            () => { Level(1, 3).GoldAppleObtain = true; Mountain(2).Unlock(); });
        Assert.True(Seen("MountainSecretCharacterScreen/Title") && !Mountain(1).secretCharacter.Lock);
        Run("click MountainSecretCharacterScreen/CloseButton", "wait 3.5");
        Assert.True(!Seen("MountainSecretCharacterScreen") && Seen("MountainCharacterScreen/Title") && !Seen("Mountain2/Lock") && !Seen("Mountain1"));
        Run("click MountainCharacterScreen/CloseButton", "wait 1");
        Assert.False(Seen("MountainCharacterScreen") || Seen("InteractionBlocker"));
        Assert.True(Find<NextPlayableLevelIndicator>().hand.activeSelf && !Mountain(2).defaultCharacter.Lock);
    }
}
