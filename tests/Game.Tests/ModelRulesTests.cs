/*
 * Checks the model rules directly on the game's static managers and data assets: clamped coin and
 * life counts, free lives earned per elapsed interval, the add-life choice, level flags, mountain
 * totals and tutorial queuing. xUnit builds a new instance per test, so the constructor gives each
 * test a new player's empty preferences and a reset engine. Hear records each value a static event
 * announces into heard, in order, and Dispose removes those listeners so they stop firing into
 * later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.Simulation;
using Xunit;
using static Player;

// The model layer's rules, through the real classes and the data assets in src/Resources.
public class ModelRulesTests : IDisposable
{
    readonly List<int> heard = new List<int>();
    /// <summary>
    /// Grows one removal per Hear call; starting as an empty action lets Dispose run even when a
    /// test heard nothing.
    /// </summary>
    Action unhook = () => { };

    public ModelRulesTests() => Prefs(null);

    public void Dispose() => unhook();

    void Hear(UnityEvent<int> announced)
    {
        // The same delegate instance is kept for the removal, because RemoveListener only drops
        // the listener it is given.
        UnityAction<int> listener = heard.Add;
        announced.AddListener(listener);
        unhook += () => announced.RemoveListener(listener);
    }

    static int T => LivesManager.TimeForAddFreeLive;

    /// <summary>
    /// Backdates the last claim by intervals times T seconds; a negative count puts the claim in
    /// the future, so -1 gives a claim one interval ahead.
    /// </summary>
    static void ClaimedAgo(double intervals)
    {
        DatesManager.UpdateDate(LivesManager.LastFreeLivesClaimDateKey, DateTime.Now.AddSeconds(-intervals * T));
    }

    [Fact]
    public void CoinsNeverGoBelowZeroAndAreAnnounced()
    {
        Hear(CurrencyManager.onCoinCountChange);
        CurrencyManager.CoinCount = 10;
        // 10 - 25 would be -15; the setter clamps it to 0, and 0 is what is stored and announced.
        CurrencyManager.CoinCount -= 25;
        Assert.Equal(0, PlayerPrefs.GetInt(CurrencyManager.CoinCountKey));
        CurrencyManager.CoinCount += 4;

        // The manager repeats the balance when it starts and after every scene load.
        Scenes.Register(0, "Menu", () => { });
        // Adding the component and running a frame starts the manager, which announces 4; the
        // scene load announces 4 again, giving 10, 0, 4, 4, 4.
        new GameObject("Coins", typeof(CurrencyManager));
        Engine.Frame();
        SceneManager.LoadScene(0);
        Engine.Frame();
        Assert.Equal(new[] { 10, 0, 4, 4, 4 }, heard);
    }

    [Fact]
    public void TotalLivesNeverGoBelowZeroAndAreAnnounced()
    {
        Hear(LivesManager.onTotalLivesChange);
        LivesManager.TotalLives = 2;
        Assert.True(LivesManager.LivesAvailable);
        // 2 - 5 clamps to 0, so only 2 and 0 are announced and no lives remain.
        LivesManager.TotalLives -= 5;
        Assert.False(LivesManager.LivesAvailable);
        Assert.Equal(0, PlayerPrefs.GetInt(LivesManager.TotalLivesKey));
        Assert.Equal(new[] { 2, 0 }, heard);
    }

    [Fact]
    public void FreeLivesCountFullIntervalsSinceTheClaimFromZeroToThree()
    {
        Assert.Equal(LivesManager.MaxFreeLives, LivesManager.FreeLives); // never claimed
        // Lives are the whole intervals since the claim, capped: 0.98 gives 0, 2.5 gives 2, 10
        // gives 3, and a future claim gives 0; the 0.02 margins keep each case clear of a boundary
        // while the clock moves.
        var cases = new[] { (-1.0, 0), (0.98, 0), (1.02, 1), (2.5, 2), (3.02, 3), (10.0, 3) };
        foreach (var (intervals, lives) in cases)
        {
            ClaimedAgo(intervals);
            Assert.Equal(lives, LivesManager.FreeLives);
        }
    }

    [Fact]
    public void ClaimingKeepsTheProgressOfTheFillingLife()
    {
        Hear(LivesManager.onFreeLivesChange);
        ClaimedAgo(2.5);
        // With the claim 2.5 intervals ago, the two filled lives are taken and the half-filled one
        // is kept, so the new claim lies 0.5 T seconds back, within a second.
        LivesManager.ResetFreeLives();
        Assert.Equal(0, LivesManager.FreeLives);
        Assert.InRange(LivesManager.TimeFromLastFreeLivesClaim.TotalSeconds, 0.5 * T - 1, 0.5 * T + 1);

        // All full: the refill starts again from now.
        ClaimedAgo(4);
        // After four intervals every free life is full, so no partial progress is kept and the
        // claim moves to now; each reset announces 0.
        LivesManager.ResetFreeLives();
        Assert.InRange(LivesManager.TimeFromLastFreeLivesClaim.TotalSeconds, 0, 1);
        Assert.Equal(new[] { 0, 0 }, heard);
    }

    [Fact]
    public void RefillToMaxGivesEveryFreeLifeAtOnce()
    {
        Hear(LivesManager.onFreeLivesChange);
        LivesManager.ResetFreeLivesToMax();
        Assert.Equal(LivesManager.MaxFreeLives, LivesManager.FreeLives);
        Assert.Equal(TimeSpan.Zero, LivesManager.LeftTimeForAllFreeLives);
        Assert.Equal(new[] { LivesManager.MaxFreeLives }, heard);
    }

    [Fact]
    public void AddLiveOptionIsAnAdOffTheCooldownElseCoinsIfTheyCoverALifeElseNone()
    {
        // Starting the host program brings up the ad network; one frame later a video is ready and
        // the ad is offered first.
        Host.Program.Start();
        Engine.Frame(); // the ad network reports a video ready
        Assert.Equal(AddLiveOption.Ad, LivesManager.AddLiveOption);
        // Once the ad time is reset the ad is no longer offered, so coins are chosen when the
        // balance equals exactly one life's price, and one coin less leaves none.
        LivesManager.ResetLeftAvaliableAdTime();
        CurrencyManager.CoinCount = LivesManager.OneLivePrice;
        Assert.Equal(AddLiveOption.Coins, LivesManager.AddLiveOption);
        CurrencyManager.CoinCount--;
        Assert.Equal(AddLiveOption.NoneOfAbove, LivesManager.AddLiveOption);
    }

    [Fact]
    public void LevelLockCompleteAndNextUnlockRaiseTheirFlagsOnce()
    {
        MountainData mountain = LevelsAdministrator.MountainsData[0];
        LevelData first = mountain.levelsData[0], last = mountain.levelsData.Last();
        var events = new List<string>();
        foreach (LevelData level in mountain.levelsData)
        {
            level.onUnlock.AddListener(() => events.Add("unlock " + level.levelId));
            level.onComplete.AddListener(() => events.Add("complete " + level.levelId));
        }
        // Level 1 starts locked like the others: it is the tutorial's next level, which its completion opens.
        Assert.True(first.Lock);
        Assert.Same(first, LevelsAdministrator.GetNextLevelData(LevelsAdministrator.TutorialLevel));
        first.Lock = false;

        // What a completed level does: it is marked complete and the next level opens.
        first.Complete = true;
        LevelData next = LevelsAdministrator.GetNextLevelData(first);
        Assert.Same(mountain.levelsData[1], next);
        Assert.True(next.Lock);
        next.Lock = false;
        Assert.Null(LevelsAdministrator.GetNextLevelData(last));
        Assert.True(first.Completed && next.Unlocked && first.Unlocked);
        Assert.Equal(next.levelId, mountain.LastUnlockedLevelId);

        // Initialize clears the Completed and Unlocked flags, and repeating the same changes
        // afterwards leaves them false.
        mountain.Initialize();
        Assert.Equal(new[] { "unlock 1", "complete 1", "unlock 2" }, events);
        Assert.False(first.Completed || next.Unlocked);
        first.Complete = true;
        next.Lock = false;
        Assert.False(first.Completed || next.Unlocked);

        // Resetting the engine reloads the saved state: level 1 complete and open, level 2 open,
        // level 3 still locked.
        Engine.Reset();
        mountain = LevelsAdministrator.MountainsData[0];
        Assert.True(mountain.levelsData[0].Complete && !mountain.levelsData[0].Lock && !mountain.levelsData[1].Lock && mountain.levelsData[2].Lock);
    }

    [Fact]
    public void MountainTotalsSumTheirLevels()
    {
        MountainData mountain = LevelsAdministrator.MountainsData[0];
        List<LevelData> levels = mountain.levelsData;
        Assert.Equal(levels.Sum(l => l.Apples.Length), mountain.MaxAppleCount);
        levels[0].Apples[0].Take = true;
        foreach (AppleData apple in levels[1].Apples) apple.Take = true;
        // One apple from level 0 plus all of level 1: with 3 apples in level 1 the count would be
        // 4.
        Assert.Equal(1 + levels[1].MaxAppleCount, mountain.CurrentAppleCount);
        Assert.Equal(mountain.CurrentAppleCount, LevelsAdministrator.CurrentTotalAppleCount);

        // Each level holds one jigsaw piece; the last piece completes the picture.
        int pieces = 0, pictures = 0;
        mountain.onJigsawTake.AddListener(() => pieces++);
        mountain.onAllJigsawsTake.AddListener(() => pictures++);
        mountain.Initialize();
        Assert.Equal(levels.Count, mountain.MaxJigsawCount);
        foreach (LevelData level in levels)
        {
            Assert.Equal(0, pictures);
            level.JigsawTake = true;
            // The picture event has not fired while pieces remain; with N levels the end state is
            // N pieces counted, N piece events and one picture event.
            level.Initialize();
        }
        Assert.Equal((levels.Count, levels.Count, 1), (mountain.CurrentJigsawCount, pieces, pictures));
    }

    [Fact]
    public void TutorialBlocksWaitForTheRunningOneThenTriggerOnceAndStayFinished()
    {
        var calls = new List<string>();
        // Death starts because nothing runs; LiveOut, asked while Death runs, returns false and
        // waits, its callbacks not yet called.
        Assert.True(TutorialManager.Trigger(TutorialKey.Death));
        Assert.False(TutorialManager.Trigger(TutorialKey.LiveOut, () => calls.Add("trigger"), () => calls.Add("finish")));
        Assert.False(TutorialManager.Triggered(TutorialKey.LiveOut));

        // Finishing Death starts the waiting LiveOut, which calls its trigger callback; finishing
        // LiveOut then calls its finish callback.
        Assert.True(TutorialManager.Finish(TutorialKey.Death));
        Assert.True(TutorialManager.Triggered(TutorialKey.LiveOut));
        Assert.True(TutorialManager.Finish(TutorialKey.LiveOut));
        Assert.Equal(new[] { "trigger", "finish" }, calls);

        // Finished tutorials survive an engine reset and cannot trigger again, while an untouched
        // one still can.
        Engine.Reset();
        Assert.True(TutorialManager.Finished(TutorialKey.Death) && TutorialManager.Finished(TutorialKey.LiveOut));
        Assert.False(TutorialManager.Trigger(TutorialKey.Death));
        Assert.True(TutorialManager.CanTrigger(TutorialKey.OutOfLives));
    }
}
