using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

// Apples and tutorial blocks: progress kept in PlayerPrefs (Engine.Reset reloads them from the file).
public class ProgressTests
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly List<string> calls = new List<string>();

    public ProgressTests()
    {
        PlayerPrefs.FilePath = prefsFile;
        PlayerPrefs.DeleteAll();
        Engine.Reset();
    }

    static LevelData Level()
    {
        LevelData level = ScriptableObject.CreateInstance<LevelData>();
        level.mountainId = 1;
        level.levelId = 2;
        return level.Set("apples", new[] { new AppleData(1, 2, 1), new AppleData(1, 2, 2) });
    }

    // One completed run of the level in which the apples marked true were taken.
    static void CompleteRun(LevelData level, params bool[] taken)
    {
        ApplesManager manager = new GameObject("Apples").AddComponent<ApplesManager>().Set("levelData", level);
        manager.Set("TemporalApplesData", taken.Select(take => new TemporalAppleData { take = take }).ToArray());
        manager.SaveCurrentData();
    }

    [Fact]
    public void TakenApplesStayTaken()
    {
        ApplesManager manager = new GameObject("Apples").AddComponent<ApplesManager>();
        TemporalAppleData data = new TemporalAppleData();
        manager.onAppleAdd.AddListener(d => calls.Add("add " + d.take));
        manager.AddApple(new GameObject("Apple").transform, data);
        Assert.Equal(new[] { "add True" }, calls);

        CompleteRun(Level(), false, true);
        Engine.Reset();
        Assert.Equal(new[] { false, true }, Level().Apples.Select(apple => apple.Take));
    }

    [Fact]
    public void GoldAppleIsWonOnceEveryAppleOfTheLevelIsTaken()
    {
        CompleteRun(Level(), true, false);
        Assert.False(Level().GoldAppleObtain);
        CompleteRun(Level(), false, true);
        Assert.True(Level().GoldAppleObtain);
    }

    [Fact]
    public void TriggerMarksTriggeredThenRaisesTheEventThenTheAction()
    {
        TutorialBlock block = new TutorialBlock { key = TutorialKey.Death };
        block.onTrigger.AddListener(() => calls.Add("event " + block.Triggered));
        Assert.True(block.Trigger(() => calls.Add("action " + block.Triggered), null));
        Assert.False(block.Trigger(() => calls.Add("again"), null));
        Assert.Equal(new[] { "event True", "action True" }, calls);
    }

    [Fact]
    public void FinishNeedsATriggerThenRaisesTheEventThenTheKeptAction()
    {
        TutorialBlock block = new TutorialBlock { key = TutorialKey.Death };
        block.onFinish.AddListener(() => calls.Add("event"));
        Assert.False(block.Finish());
        block.Trigger(null, () => calls.Add("action"));
        Assert.True(block.Finish());
        Assert.False(block.Finish());
        Assert.False(block.CanTrigger);
        Assert.Equal(new[] { "event", "action" }, calls);
    }

    [Fact]
    public void FinishedIsKeptByKey()
    {
        TutorialBlock block = new TutorialBlock { key = TutorialKey.LevelPlayed };
        block.Trigger(null, null);
        block.Finish();
        Engine.Reset();
        Assert.True(new TutorialBlock { key = TutorialKey.LevelPlayed }.Finished);
        Assert.False(new TutorialBlock { key = TutorialKey.Death }.Finished);
    }
}
