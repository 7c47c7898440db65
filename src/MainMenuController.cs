/*
 * Runs main-menu popups one at a time, in ascending priority order, while an interaction blocker
 * covers the menu. Other components queue MainMenuEvents through AddEvent before Start runs; Start
 * orders them, hooks each one's end event and starts the first. Calling EndEvent with a key waits
 * delayBetweenEvents, removes that entry and starts the next one. Once the queue is empty the
 * blocker is hidden and onInteractionEnable fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.Events;

public class MainMenuController : Singleton<MainMenuController>
{
    public Dictionary<string, MainMenuEvent> events = new Dictionary<string, MainMenuEvent>();

    public float delayBetweenEvents;

    public GameObject interactionBlocker;

    [HideInInspector]
    public UnityEvent onInteractionEnable = new UnityEvent();


    public override void Awake()
    {
        base.Awake();

        //Check if player complete his first level (can get the message due to a version update)
        if (!LevelsAdministrator.MountainsData[0].levelsData[0].Complete && TutorialManager.Finished(TutorialKey.LevelTutorialComplete))
        {
            // Setting TutorialJustDone and resetting the key lets Start trigger the completion
            // tutorial again.
            LevelTutorialManager.TutorialJustDone = true;
            TutorialManager.Reset(TutorialKey.LevelTutorialComplete);
        }
    }

    private void Start()
    {
        MusicManager.Instance.PlayMainMenuMusic();

        if (LevelTutorialManager.TutorialJustDone)
        {
            TutorialManager.Trigger(TutorialKey.LevelTutorialComplete);
        }

        CheckMainMenuEvents();
    }

    private void CheckMainMenuEvents()
    {
        if (events.Count > 0)
        {
            if (events.Count > 1)
            {
                // Lower priority values come first; the dictionary is rebuilt by inserting entries
                // in that order, and ElementAt(0) is then taken as the next event.
                events = events.OrderBy(pair => pair.Value.priority).ToDictionary(t => t.Key, t => t.Value);
            }

            foreach (KeyValuePair<string, MainMenuEvent> currentEvent in events)
            {
                // Each listener captures its own key, so ending any event starts the same delayed
                // removal for that entry only.
                currentEvent.Value.onEventEnd.AddListener(() =>
                {
                    StartCoroutine(OnEventEnd(currentEvent.Key));
                });
            }

            events.Values.ElementAt(0).onEventStart();
        }
        else
        {
            EnableInteraction();
        }
    }

    public void AddEvent(string eventKey, MainMenuEvent menuEvent)
    {
        // Dictionary.Add throws on a duplicate key, so each popup key can be queued once.
        events.Add(eventKey, menuEvent);
    }

    public void EndEvent(string eventKey)
    {
        // Unknown or already removed keys are ignored.
        if (!events.ContainsKey(eventKey))
        {
            return;
        }

        events[eventKey].onEventEnd.Invoke();
    }

    private System.Collections.IEnumerator OnEventEnd(string eventKey)
    {
        yield return new WaitForSeconds(delayBetweenEvents);

        events.Remove(eventKey);

        if (events.Count > 0)
        {
            events.Values.ElementAt(0).onEventStart();
        }
        else
        {
            EnableInteraction();
        }
    }

    private void EnableInteraction()
    {
        interactionBlocker.SetActive(false);
        onInteractionEnable.Invoke();
    }
}

public class MainMenuEvent
{
    public int priority;

    public Action onEventStart;
    public UnityEvent onEventEnd = new UnityEvent();

    public MainMenuEvent(int priority, Action action)
    {
        this.priority = priority;
        this.onEventStart = action;
    }
}
