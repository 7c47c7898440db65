/*
 * One tutorial step of the TutorialManager asset. Triggered lasts for the session only; Finished is
 * kept in preferences by key. Trigger marks it triggered, keeps onFinish for Finish and raises the
 * onTrigger event before calling onTrigger. Finish marks it finished and raises the onFinish event
 * (which also starts triggers deferred by TutorialManager) before calling the kept onFinish.
 */
using System;
using UnityEngine.Events;

[Serializable]
public class TutorialBlock
{
    public TutorialKey key;
    public string message;
    public UnityEvent onTrigger = new UnityEvent();
    public UnityEvent onFinish = new UnityEvent();

    Action finishAction;

    public bool Triggered { get; set; }
    public bool Finished
    {
        get { return ExtendedPlayerPrefs.GetBool(FinishedKey); }
        set { ExtendedPlayerPrefs.SetBool(FinishedKey, value); }
    }
    public bool CanTrigger { get { return !Triggered && !Finished; } }
    public bool CanFinish { get { return Triggered && !Finished; } }

    string FinishedKey { get { return "TutorialFinished_" + key; } }

    public bool Trigger(Action onTrigger, Action onFinish)
    {
        if (!CanTrigger) return false;

        Triggered = true;
        finishAction = onFinish;
        this.onTrigger.Invoke();
        if (onTrigger != null) onTrigger();
        return true;
    }

    public bool Finish()
    {
        if (!CanFinish) return false;

        Triggered = false;
        Finished = true;
        Action action = finishAction;
        finishAction = null;
        onFinish.Invoke();
        if (action != null) action();
        return true;
    }
}
