using System;
using System.IO;
using System.Linq;
using Host;
using RensaVia.CentrilizedManager;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

// The services through the host: the back key, notifications, analytics, music and sound, screenshot sharing.
public class ServicesTests : IDisposable
{
    const string Exit = "Hyper/Popups/AppExitPopup/", Level1 = "click LevelSelectorManager/MountainsContainer/Mountain1/Levels/Level1";
    // A player past every tutorial: the menu opens on a later launch.
    const string Later = "{\"Build 04.11.19\": 1, \"TutorialDone\": 1, \"TutorialFinished_LiveOut\": 1, \"TutorialFinished_OutOfLives\": 1, \"TutorialFinished_FreeLivesClaim\": 1, \"TutorialFinished_FreeGacha\": 1, \"LivesCount\": 3, \"CoinCount\": 300}";
    readonly string prefs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.DoesNotContain(EngineLog.Lines, l => l.StartsWith("[error]"));
    }

    // A launch keeps the saved preferences unless `saved` starts a history; `before` runs before the menu loads.
    void Launch(string saved = null, Action before = null)
    {
        if (saved != null) File.WriteAllText(prefs, saved);
        PlayerPrefs.FilePath = prefs;
        EngineLog.Echo = false;
        Program.Start();
        before?.Invoke();
        Run("wait 8");
    }

    // False once the last command quit the app.
    static bool Run(params string[] lines) => lines.Aggregate(true, (_, line) => Commands.Run(line));

    static bool Seen(string text) => Commands.Show().Contains(text);

    static void InOrder(params string[] lines)
    {
        int at = 0;
        foreach (string line in lines) Assert.True((at = EngineLog.Lines.IndexOf(line, at)) >= 0, line);
    }

    [Fact]
    public void BackKeyAsksBeforeQuittingAndClosesTheOpenPopup()
    {
        Launch();
        Run("key Escape", "wait 1");
        Assert.True(Seen(Exit + "Message \"Do you want to leave the game?\""));
        Run("click " + Exit + "CancelButton", "wait 1");
        Assert.False(Seen(Exit));
        Run("key Escape", "wait 1", "key Escape", "wait 1");
        Assert.False(Seen(Exit));
        Run("key Escape", "wait 1");
        Assert.False(Run("click " + Exit + "AcceptButton"));
        Assert.Contains("[quit] application quits", EngineLog.Lines);
    }

    [Fact]
    public void PauseSchedulesTheNotificationsUnlessTheSettingIsOffAndResumeCancelsThem()
    {
        Launch();
        Assert.Contains("[notification] registered Badge, Sound, Alert", EngineLog.Lines);
        DatesManager.UpdateDate(LivesManager.LastFreeLivesClaimDateKey, DateTime.Now);
        Run("pause");
        var scheduled = NPBinding.NotificationService.Scheduled;
        Assert.Equal(5, scheduled.Count);
        Assert.Equal("Heart gauge full and ready to go! Make them last!", scheduled[0].AlertBody);
        Assert.InRange((scheduled[0].FireDate - DateTime.Now).TotalMinutes, 29, 30);
        Assert.Equal("Did you forget about us?", scheduled[4].AlertBody);
        Run("resume");
        Assert.Empty(scheduled);
        NotificationScheduler.Enabled = false;
        Run("pause");
        Assert.Empty(scheduled);
    }

    // L/R a tap, U/D a swipe up/down, each move left to end.
    static void Moves(string moves)
    {
        foreach (char m in moves) Run(m == 'U' ? "drag SwipeZone 20 20" : m == 'D' ? "drag SwipeZone -20 -20" : "hold FlipButtons/" + (m == 'L' ? "Left" : "Right") + "Button 0.1", "wait 0.3");
    }

    [Fact]
    public void FunnelEventsAreSentOnceAndFirebaseStarts()
    {
        Launch();
        // Firebase reports ready from a worker thread, in real time.
        Assert.True(System.Threading.SpinWait.SpinUntil(() => ((ToolAnalitycsManager)HyperManager.GetManager<ToolAnalitycsManager>()).FirAnalytics != null, 5000));
        Moves("LRLLLLUDULRRRRLR");
        Run("wait 4", Level1, "wait 1");
        Moves("RR");
        Assert.Equal(new[] { "Level 0 First Tap", "Level 0 Finish", "Level 1 Selected", "Level 1 First Tap" }, EngineLog.Lines.Where(l => l.StartsWith("[analytics]")).Select(l => l.Substring(21)));
        Assert.True(ExtendedPlayerPrefs.GetBool(FunnelManager.KeyPrefix + "Level 0 First Tap"));
    }

    [Fact]
    public void MusicFollowsTheScenesAndAMutedTrackStaysMuted()
    {
        const string Play = "click LevelSelectorConfirmScreen/PlayButton";
        Launch(Later.Replace("{", "{\"LevelLock_M1_L3\": 0, "));
        Run(Level1, "wait 1", Play, "wait 5");
        Moves("RLLRLLLRRLRRLR");
        InOrder("[music] MainMenu", "[music] LevelIntro", "[music] stop MainMenu", "[music] LevelLoop", "[music] stop LevelIntro", "[sound] volume MUSIC -80 dB", "[sound] FinishClaps");
        Launch();
        Run(Level1.Replace("Level1", "Level3"), "wait 1", Play, "wait 5");
        Moves("LRL");
        InOrder("[music] LevelLoop", "[sound] Death", "[sound] volume MUSIC -80 dB");
        Launch();
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/SettingsButton", "click SettingsController/SettingsScreen/MusicToggle");
        InOrder("[music] MainMenu", "[sound] volume MUSIC -80 dB");
        Launch();
        InOrder("[sound] volume MUSIC -80 dB");
        Run(Level1, "wait 1", Play, "wait 5");
        Assert.True(EngineLog.Lines.Contains("[music] LevelLoop") && MusicManager.AudioMixer.GetFloat("MUSIC", out float volume) && volume == -80f);
        Assert.All(Enum.GetValues<RensaVia.AudioManagement.ACollectionType>(), t => Assert.NotNull(Hyper.AudioManager.AudioCollection.GetCollectionByName(t).audioClip));
    }

    // Share from a screen: its buttons hidden for the shot, the flash for two frames, then all back and the sheet.
    static void Share(string screen)
    {
        var flash = FlashEffect.instance.GetComponent<UnityEngine.UI.Image>();
        EngineLog.Lines.Clear();
        Run("click " + screen + "ShareButton");
        Assert.True(flash.enabled && !Seen(screen + "CloseButton") && !Seen(screen + "ShareButton"));
        Engine.Frame();
        Assert.True(flash.enabled && !EngineLog.Lines.Exists(l => l.StartsWith("[share]")));
        Engine.Frame();
        Assert.True(!flash.enabled && Seen(screen + "CloseButton [button]") && Seen(screen + "ShareButton [button]"));
        Assert.Single(EngineLog.Lines, "[share] Look what I got on the mountain! (image 1080x1920)");
    }

    [Fact]
    public void ScreensShareAShotOfThemselves()
    {
        const string Store = "Store(Clone)/Canvas/GachaStoreScreen/";
        Launch(Later, () => LevelsAdministrator.MountainsData[1].Unlock());
        Share("MountainCharacterScreen/");
        Run("click MountainCharacterScreen/CloseButton", "wait 3", "click JigsawPictureManager/JigsawButton", "wait 1");
        Share("JigsawPictureScreen/");
        Run("click JigsawPictureScreen/CloseButton", "wait 1", "click MainMenuDropdown/MenuButton", "wait 0.5", "click MainMenuDropdown/Menu/GachaButton", "wait 1", "click " + Store + "UnlockButton", "wait 1.5");
        Share(Store + "Result/");
    }
}
