/*
 * Tweens a float from start to end over duration seconds of scaled time (Time.deltaTime), calling
 * onUpdate every frame and onFinish at the end. The last update lands exactly on Progress 1 and the
 * end value, so summed deltas add up to the whole change. A duration of 0 or less finishes at once.
 * A tween belongs to its owner: it stops silently once the owner is destroyed, and a new tween with
 * the same owner and id replaces the running one. The third argument is false at every call: the
 * plain one-shot tween above.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Tween
{
    static TweenRunner runner;

    public static TweenElement Create(GameObject owner, string id, bool flag, float start, float end, float duration, Action<TweenElement> onUpdate, Action<TweenElement> onFinish = null)
    {
        return Create(owner, id, flag, start, end, duration, null, onUpdate, onFinish);
    }

    public static TweenElement Create(GameObject owner, string id, bool flag, float start, float end, float duration, AnimationCurve curve, Action<TweenElement> onUpdate, Action<TweenElement> onFinish = null)
    {
        if (runner == null)
        {
            runner = new GameObject("Tweens").AddComponent<TweenRunner>();
            UnityEngine.Object.DontDestroyOnLoad(runner.gameObject);
        }

        foreach (TweenElement running in runner.tweens)
        {
            if (running.owner == owner && running.id == id) running.Stop(TweenStopAction.Nothing);
        }

        TweenElement tween = new TweenElement(owner, id, start, end, duration, curve, onUpdate, onFinish);
        runner.tweens.Add(tween);
        if (duration <= 0f) tween.Step(0f);

        return tween;
    }

    public static TweenElement Delay(GameObject owner, string id, bool flag, float delay, Action<TweenElement> onFinish)
    {
        return Create(owner, id, flag, 0f, 1f, delay, null, null, onFinish);
    }

    class TweenRunner : MonoBehaviour
    {
        public readonly List<TweenElement> tweens = new List<TweenElement>();

        void Update()
        {
            foreach (TweenElement tween in tweens.ToArray())
            {
                if (tween.State == TweenState.Running) tween.Step(Time.deltaTime);
            }
            tweens.RemoveAll(tween => tween.State == TweenState.Stopped);
        }
    }
}

public class TweenElement
{
    public float Value { get; private set; }
    public float Progress { get; private set; }
    public float DeltaValue { get; private set; }
    public float DeltaProgress { get; private set; }
    public TweenState State { get; private set; }

    internal readonly GameObject owner;
    internal readonly string id;
    readonly float start, end, duration;
    readonly AnimationCurve curve;
    readonly Action<TweenElement> onUpdate, onFinish;
    float time;

    internal TweenElement(GameObject owner, string id, float start, float end, float duration, AnimationCurve curve, Action<TweenElement> onUpdate, Action<TweenElement> onFinish)
    {
        this.owner = owner;
        this.id = id;
        this.start = start;
        this.end = end;
        this.duration = duration;
        this.curve = curve;
        this.onUpdate = onUpdate;
        this.onFinish = onFinish;
        Value = start;
    }

    internal void Step(float deltaTime)
    {
        time += deltaTime;
        if (owner == null) State = TweenState.Stopped;
        else if (time >= duration) Stop(TweenStopAction.CompleteInterpolationMakeFinishCallback);
        else Apply(time / duration);
    }

    /// <summary>
    /// Nothing: stop without callbacks. MakeFinishCallback: stop, then onFinish.
    /// CompleteInterpolationMakeFinishCallback: a last update at the end, then onFinish.
    /// Harmless once stopped or finished; silent once the owner is destroyed.
    /// </summary>
    public void Stop(TweenStopAction action)
    {
        if (State == TweenState.Stopped) return;
        State = TweenState.Stopped;
        if (owner == null || action == TweenStopAction.Nothing) return;

        if (action == TweenStopAction.CompleteInterpolationMakeFinishCallback) Apply(1f);
        if (onFinish != null) onFinish(this);
    }

    void Apply(float progress)
    {
        // This form of lerp gives exactly start at 0 and exactly end at 1.
        float t = curve != null ? curve.Evaluate(progress) : progress;
        float value = start * (1f - t) + end * t;
        DeltaProgress = progress - Progress;
        DeltaValue = value - Value;
        Progress = progress;
        Value = value;
        if (onUpdate != null) onUpdate(this);
    }
}
