/*
 * Drives the game's services through the host's commands and checks what they leave in the engine
 * log: the back-key exit popup, notifications on pause, funnel analytics, the survey reward relay,
 * music and sound, and screenshot sharing. Most tests launch with a saved history, then run
 * clicks, keys and waits; CancelBackAndAccept and Share hold the checks that two or more tests
 * share. Dispose fails any test whose run logged an error line, whatever its assertions.
 */
using System;
using System.Linq;
using System.Reflection;
using Host;
using RensaVia.CentrilizedManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Simulation;
using Xunit;
using static Player;

// The services through the host: the back key, notifications, analytics, music and sound, screenshot sharing.
public class ServicesTests : IDisposable
{
    /// <summary>
    /// Path prefix of the exit popup, and the commands that open level 1 on the first mountain and
    /// start it.
    /// </summary>
    const string Exit = "Hyper/Popups/AppExitPopup/", Level1 = "click " + M1 + "Level1", Play = "click LevelSelectorConfirmScreen/PlayButton";
    // A player past every tutorial: the menu opens on a later launch.
    const string Later = PastTutorials + ", \"LivesCount\": 3, \"CoinCount\": 300";

    public void Dispose() => Assert.DoesNotContain(EngineLog.Lines, l => l.StartsWith("[error]"));

    [Fact]
    public void BackKeyAsksBeforeQuittingAndClosesTheOpenPopup()
    {
        Launch(null);
        Run("key Escape", "wait 1");
        Assert.True(Seen(Exit + "Message \"Do you want to leave the game?\""));
        CancelBackAndAccept();
    }

    // The open exit popup: cancel closes it, the back key opens and closes it, accept quits.
    static void CancelBackAndAccept()
    {
        // Cancel closes the popup; a back key opens it and a second closes it; a third opens it
        // again, and accepting quits, so Run returns false and the quit is logged.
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
        Launch(null);
        // Notification permissions are registered at launch, before any pause.
        Assert.Contains("[notification] registered Badge, Sound, Alert", EngineLog.Lines);
        DatesManager.UpdateDate(LivesManager.LastFreeLivesClaimDateKey, DateTime.Now);
        Run("pause");
        // This is the live list, so the later empty checks show resume cancelling every scheduled
        // alert and a disabled setting scheduling none.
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

    [Fact]
    public void FunnelEventsAreSentOnceAndFirebaseStarts()
    {
        Launch(null);
        // Firebase reports ready from a worker thread, in real time.
        Assert.True(System.Threading.SpinWait.SpinUntil(() => ((ToolAnalitycsManager)HyperManager.GetManager<ToolAnalitycsManager>()).FirAnalytics != null, 5000));
        // These moves play the tutorial through, after which level 1 is unlocked and selected from
        // the menu.
        Moves("LRLLLLUDULRRRRLR");
        Run("wait 4", Level1, "wait 1");
        Moves("RR");
        // Each funnel event appears once and in order; Substring(21) cuts the fixed log prefix
        // before the event name.
        Assert.Equal(new[] { "Level 0 First Tap", "Level 0 Finish", "Level 1 Unlock", "Level 1 Selected", "Level 1 First Tap" }, EngineLog.Lines.Where(l => l.StartsWith("[analytics]")).Select(l => l.Substring(21)));
        Assert.True(ExtendedPlayerPrefs.GetBool(FunnelManager.KeyPrefix + "Level 0 First Tap"));
    }

    [Fact]
    public void AMenuOpenedWithoutTheSplashStartsTheServicesAndRelaysASurveyRewardOnce()
    {
        Prefs(PastTutorials);
        GameScenes.Register();
        // Loading the menu scene by index skips splash and loader, yet a second later the services
        // have started.
        SceneManager.LoadScene(2);
        Engine.Run(1);
        Assert.Contains("[notification] registered Badge, Sound, Alert", EngineLog.Lines);
        // The survey network rewards once: both Inits ran, the reward is relayed once.
        var ads = (ToolAdsManager)HyperManager.GetManager<ToolAdsManager>();
        var rewards = new System.Collections.Generic.List<int>();
        ads.onSurveyRewardReceived += rewards.Add;
        // The private survey callback is read by reflection and called once with 5; a single
        // relayed 5 shows the reward is not doubled.
        var reward = (Action<int>)typeof(TapResearchAdsManager).GetField("onSurveyReward", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Find<TapResearchAdsManager>());
        reward(5);
        Assert.Equal(new[] { 5 }, rewards);
    }

    [Fact]
    public void BackKeyPopupWorksOverAPausedLevel()
    {
        Launch(Later);
        // Pausing sets the time scale to 0; the back key still opens the exit popup over it.
        Run(Level1, Play, "wait 1", "click MainCamera/Canvas/PauseManager/PauseButton", "key Escape", "wait 1");
        Assert.True(Time.timeScale == 0f && Seen(Exit + "CancelButton [button]"));
        CancelBackAndAccept();
    }

    [Fact]
    public void MusicFollowsTheScenesAndAMutedTrackStaysMuted()
    {
        // The inserted key opens level 3 as well, for the retry part.
        Launch(Later.Replace("\"LivesCount\"", "\"LevelLock_M1_L3\": 0, \"LivesCount\""));
        Run(Level1, "wait 1", Play, "wait 5");
        Moves("RLLRLLLRRLRRLR");
        InOrder("[music] MainMenu", "[music] LevelIntro", "[music] stop MainMenu", "[music] LevelLoop", "[music] stop LevelIntro", "[sound] volume MUSIC -80 dB", "[sound] FinishClaps");
        // A fall within the level's intro and a retry: the intro again, then one loop after the intro's length.
        Relaunch();
        Run(Level1.Replace("Level1", "Level3"), "wait 1", Play, "wait 0.5");
        Moves("LRL");
        Run("wait 1", "click MainCamera/Canvas/Tutorials/Death/Panel/OkButton", "click MainCamera/Canvas/DeathScreen/RetryLiveButton", "wait 0.5");
        InOrder("[sound] Death", "[sound] volume MUSIC -80 dB", "[music] LevelIntro");
        // Counting only after the last intro line: no loop after 3 seconds, exactly one after a
        // fourth, so the loop waits for the intro's length.
        Run("wait 3");
        Assert.Equal(0, EngineLog.Lines.Skip(EngineLog.Lines.LastIndexOf("[music] LevelIntro")).Count(l => l == "[music] LevelLoop"));
        Run("wait 1");
        Assert.Equal(1, EngineLog.Lines.Skip(EngineLog.Lines.LastIndexOf("[music] LevelIntro")).Count(l => l == "[music] LevelLoop"));
        Relaunch();
        // Muting music in settings drops the mixer's MUSIC group to -80 dB; the relaunch and level
        // after it check that the mute is reapplied while the loop still plays.
        Run("click MainMenuDropdown/MenuButton", "click MainMenuDropdown/Menu/SettingsButton", "click SettingsController/SettingsScreen/MusicToggle");
        InOrder("[music] MainMenu", "[sound] volume MUSIC -80 dB");
        Relaunch();
        InOrder("[sound] volume MUSIC -80 dB");
        Run(Level1, "wait 1", Play, "wait 5");
        Assert.True(EngineLog.Lines.Contains("[music] LevelLoop") && MusicManager.AudioMixer.GetFloat("MUSIC", out float volume) && volume == -80f);
    }

    // Share from a screen: its buttons hidden for the shot, the flash for two frames, then all back and the sheet.
    static void Share(string screen)
    {
        var flash = FlashEffect.instance.GetComponent<UnityEngine.UI.Image>();
        // Clearing the log makes the share-line checks see only this share.
        EngineLog.Lines.Clear();
        Run("click " + screen + "ShareButton");
        Assert.True(flash.enabled && !Seen(screen + "CloseButton") && !Seen(screen + "ShareButton"));
        // The shot takes two frames: after the first the flash still shows and nothing is shared;
        // after the second the buttons are back and one share line is logged.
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
        // The before action unlocks the second mountain ahead of the menu's load; the menu then
        // shows MountainCharacterScreen, the first screen shared.
        Launch(Later, () => LevelsAdministrator.MountainsData[1].Unlock());
        Run("wait 2");
        Share("MountainCharacterScreen/");
        Run("click MountainCharacterScreen/CloseButton", "wait 3", "click JigsawPictureManager/JigsawButton", "wait 1");
        Share("JigsawPictureScreen/");
        Run("click JigsawPictureScreen/CloseButton", "wait 1", "click MainMenuDropdown/MenuButton", "wait 0.5", "click MainMenuDropdown/Menu/GachaButton", "wait 1", "click " + Store + "UnlockButton", "wait 1.5");
        Share(Store + "Result/");
    }
}
