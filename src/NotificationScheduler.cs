/*
 * Schedules local reminders when the app pauses and cancels them on resume, if the player-pref
 * switch (default on) allows. One fires when all free lives refill, others at 6, 12, 24 and 48
 * hours.
 */
using System;
using UnityEngine;

public class NotificationScheduler : MonoBehaviour
{
    public const string EnableStateKey = "NotificationsEnableState";
    public const string NotificationTittle = "Flip Flop";

    public static bool Enabled
    {
        get => ExtendedPlayerPrefs.GetBool(EnableStateKey, true);
        set => ExtendedPlayerPrefs.SetBool(EnableStateKey, value);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus)
        {
            ScheduleNotifications();
        }
        else
        {
            // Cancels on every resume, even when disabled, so reminders from the last pause never
            // arrive during play.
            Hyper.Notifications.CancelNotifications();
        }
    }

    void ScheduleNotifications()
    {
        if (Enabled == false) return;

        // Delays are whole seconds; the cast drops any fraction of the lives timer.
        Hyper.Notifications.CreateNotification((int)LivesManager.LeftTimeForAllFreeLives.TotalSeconds, "Heart gauge full and ready to go! Make them last!", NotificationTittle);
        Hyper.Notifications.CreateNotification((int)TimeSpan.FromHours(6).TotalSeconds, GetRandomNotificationText(), NotificationTittle);
        Hyper.Notifications.CreateNotification((int)TimeSpan.FromHours(12).TotalSeconds, GetRandomNotificationText(), NotificationTittle);
        Hyper.Notifications.CreateNotification((int)TimeSpan.FromHours(24).TotalSeconds, GetRandomNotificationText(), NotificationTittle);
        Hyper.Notifications.CreateNotification((int)TimeSpan.FromHours(48).TotalSeconds, "Did you forget about us?", NotificationTittle);
    }

    string GetRandomNotificationText()
    {
        string[] pool = new string[5]
        {
            "Its time to flop around!",
            "Spiked pin incoming, lets go!",
            "Time to flip it up!",
            "Time to flip flop to the top!",
            "The mountains' secrets await to be discovered!"
        };

        // Integer Range excludes the max, so indices 0 to 4 are drawn.
        return pool[UnityEngine.Random.Range(0, pool.Length)];
    }
}
