using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;

public class TweenTests
{
    readonly GameObject owner;
    readonly List<string> calls = new List<string>();

    public TweenTests()
    {
        Engine.Reset();
        owner = new GameObject("Owner");
    }

    TweenElement Create(string name, float duration, string id = "A")
    {
        return Tween.Create(owner, id, false, 0f, 1f, duration, t => calls.Add(name + " update"), t => calls.Add(name + " finish"));
    }

    [Fact]
    public void LastUpdateLandsExactlyOnTheEnd()
    {
        float progress = 0f, degrees = 0f, vignette = 1f;
        TweenElement flip = Tween.Create(owner, "Flip", false, 0f, 1f, 0.33f, t => { progress += t.DeltaProgress; degrees += t.DeltaProgress * 180f; });
        AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        TweenElement focus = Tween.Create(owner, "Focus", false, 1f, 0.35f, 0.25f, curve, t => vignette += t.DeltaValue);
        Engine.Run(0.5f);
        Assert.Equal(1f, flip.Progress);
        Assert.Equal(1f, progress);
        Assert.Equal(180f, degrees, 3);
        Assert.Equal(0.35f, focus.Value);
        Assert.Equal(0.35f, vignette, 5);
    }

    [Fact]
    public void ZeroDurationFinishesAtOnce()
    {
        Create("A", 0f);
        Tween.Delay(owner, "D", false, 0f, t => calls.Add("D finish"));
        Assert.Equal(new[] { "A update", "A finish", "D finish" }, calls);
    }

    [Fact]
    public void SameOwnerAndIdReplacesTheRunningTween()
    {
        Create("Old", 0.1f);
        Create("Other", 0.1f, "B");
        Engine.Frame();
        Create("New", 0.1f);
        Engine.Run(0.2f);
        Assert.DoesNotContain("Old finish", calls);
        Assert.Equal(1, calls.Count(c => c == "Old update"));
        Assert.Contains("New finish", calls);
        Assert.Contains("Other finish", calls);
    }

    [Theory]
    [InlineData(TweenStopAction.Nothing, 0.5f, 25, false)]
    [InlineData(TweenStopAction.MakeFinishCallback, 0.5f, 25, true)]
    [InlineData(TweenStopAction.CompleteInterpolationMakeFinishCallback, 1f, 26, true)]
    public void StopActions(TweenStopAction action, float value, int updates, bool finished)
    {
        TweenElement tween = Create("A", 1f);
        Engine.Run(0.5f);
        tween.Stop(action);
        tween.Stop(TweenStopAction.CompleteInterpolationMakeFinishCallback);
        Engine.Run(1f);
        Assert.Equal(value, tween.Value, 4);
        Assert.Equal(updates, calls.Count(c => c == "A update"));
        Assert.Equal(finished, calls.Contains("A finish"));
    }

    [Fact]
    public void StopsSilentlyWhenItsOwnerIsDestroyed()
    {
        TweenElement tween = Create("A", 0.1f);
        Engine.Frame();
        Object.DestroyImmediate(owner);
        Engine.Run(0.2f);
        tween.Stop(TweenStopAction.MakeFinishCallback);
        Assert.Equal(new[] { "A update" }, calls);
    }

    [Fact]
    public void ShuffleBagGivesEachElementOncePerRound()
    {
        ShuffleArray<int> bag = new ShuffleArray<int>(new[] { 1, 2, 3, 4, 5 });
        for (int round = 0; round < 3; round++)
        {
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Enumerable.Range(0, 5).Select(i => bag.GetElement()).OrderBy(e => e));
        }
    }
}
