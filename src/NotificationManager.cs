/*
 * Wraps the native plugin's notification service. Init registers for badge, alert and sound
 * notifications and clears the app icon badge. CreateNotification schedules a one-off local
 * notification a given number of seconds ahead, and CancelNotifications clears shown notifications
 * and cancels all pending ones. Scheduling is skipped when the NOTIFLOCK preference is 1 or when
 * the fire time has already passed.
 */
using System;
using UnityEngine;
using VoxelBusters.NativePlugins;

public class NotificationManager : MonoBehaviour
{
	public void Init()
    {
		RegisterNotificationTypes();
	}

    public void RegisterNotificationTypes ()
	{
		NPBinding.NotificationService.RegisterNotificationTypes(NotificationType.Badge | NotificationType.Alert | NotificationType.Sound);
		NPBinding.Utility.SetApplicationIconBadgeNumber(0);
	}

    public void UnRegisterFromNotifications()
    {
        NPBinding.NotificationService.UnregisterForRemoteNotifications();
    }

    public void CreateNotification(int secondsToWait, string message, string title)
    {
    // Converts the delay into an absolute local time. A negative delay gives a time in the past,
    // which the private overload then drops.
    CreateNotification(DateTime.Now.AddSeconds(secondsToWait), message, title, string.Empty);
    }
    
	private void CreateNotification(DateTime returnTime, string message, string title, string soundName = "")
	{
   
		// An empty message is replaced with a fixed placeholder before any other check runs.
		if (string.IsNullOrEmpty(message)) message = "ti tiri tiri ti ri... umh!";
		
		if (PlayerPrefs.HasKey("NOTIFLOCK") && PlayerPrefs.GetInt("NOTIFLOCK") == 1)
		{
			return;
		}
        if(DateTime.Now > returnTime)
        {
            return;
        }

		CrossPlatformNotification notification = new CrossPlatformNotification();
		CrossPlatformNotification.AndroidSpecificProperties notificationAndroid = new CrossPlatformNotification.AndroidSpecificProperties();

		notificationAndroid.ContentTitle = title;
		// The Android badge count is fixed at 1 for every scheduled notification.
		notificationAndroid.BadgeCount = 1;
		notification.AndroidProperties = notificationAndroid;

		notification.AlertBody = message;
		notification.FireDate = returnTime;
		// Falls back to the bundled sound when no name is given, which is always the case through
		// the public overload because it passes an empty string.
		notification.SoundName = string.IsNullOrEmpty(soundName) ? "umh.mp3" : soundName;

		notification.RepeatInterval = eNotificationRepeatInterval.NONE;

		NPBinding.NotificationService.ScheduleLocalNotification(notification);
	}

	//Cancel all notification
    public void CancelNotifications()
    {
        NPBinding.NotificationService.ClearNotifications();
        NPBinding.NotificationService.CancelAllLocalNotification();
    }
}
