// Stand-in for the VoxelBusters native plugins (notifications, badge, rate-my-app, share sheet): they log what the player would see.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Simulation;
using VoxelBusters.NativePlugins;

public static class NPBinding
{
    public static NotificationService NotificationService { get; private set; } = new NotificationService();
    public static Utility Utility { get; } = new Utility();
    public static Sharing Sharing { get; } = new Sharing();
    public static UI UI { get; } = new UI();

#pragma warning disable CA2255
    [ModuleInitializer]
#pragma warning restore CA2255
    internal static void RegisterReset()
    {
        // Each engine reset replaces only the notification service, so its Scheduled list empties
        // while the other three services keep any state they hold.
        Engine.ResetHooks.Add(() => NotificationService = new NotificationService());
    }
}

namespace VoxelBusters.NativePlugins
{
    [Flags]
    public enum NotificationType { None = 0, Badge = 1, Sound = 2, Alert = 4 }

    public enum eNotificationRepeatInterval { NONE }

    public enum eShareResult { CLOSED, COMPLETED }

    public class CrossPlatformNotification
    {
        public string AlertBody;
        public DateTime FireDate;
        public string SoundName;
        public eNotificationRepeatInterval RepeatInterval;
        public AndroidSpecificProperties AndroidProperties;

        public class AndroidSpecificProperties
        {
            public string ContentTitle;
            public int BadgeCount;
        }
    }

    public class NotificationService
    {
        public readonly List<CrossPlatformNotification> Scheduled = new List<CrossPlatformNotification>();

        public void RegisterNotificationTypes(NotificationType types)
        {
            EngineLog.Write("notification", "registered " + types);
        }

        public void UnregisterForRemoteNotifications()
        {
            EngineLog.Write("notification", "unregistered");
        }

        public void ScheduleLocalNotification(CrossPlatformNotification notification)
        {
            Scheduled.Add(notification);
            EngineLog.Write("notification", $"scheduled {notification.AlertBody} at {notification.FireDate:s}");
        }

        // Clears delivered notifications from the tray; scheduled ones stay.
        public void ClearNotifications()
        {
            // Only logs here: nothing is removed, neither from a tray nor from Scheduled.
            EngineLog.Write("notification", "cleared");
        }

        public void CancelAllLocalNotification()
        {
            Scheduled.Clear();
            EngineLog.Write("notification", "cancelled all");
        }
    }

    public class RateMyApp
    {
        public void AskForReviewNow()
        {
            EngineLog.Write("url", "store review prompt");
        }
    }

    public class Utility
    {
        public RateMyApp RateMyApp { get; } = new RateMyApp();

        public void SetApplicationIconBadgeNumber(int badgeNumber)
        {
            EngineLog.Write("notification", "badge " + badgeNumber);
        }
    }

    public class ShareSheet
    {
        public string Text;
        public string URL;
        public Texture2D Image { get; private set; }

        public void AttachImage(Texture2D texture)
        {
            Image = texture;
        }
    }

    public class Sharing
    {
        // The player is taken to share at once; the callback runs before ShowView returns.
        public void ShowView(ShareSheet sheet, Action<eShareResult> onCompletion)
        {
            string image = sheet.Image != null ? $"image {sheet.Image.width}x{sheet.Image.height}" : "no image";
            EngineLog.Write("share", $"{sheet.Text} ({image})");
            onCompletion?.Invoke(eShareResult.COMPLETED);
        }
    }

    public class UI
    {
        /// <summary>
        /// Does nothing in this stub; on iPad the plugin anchors the share popover at the last
        /// touch.
        /// </summary>
        public void SetPopoverPointAtLastTouchPosition() { }
    }
}
