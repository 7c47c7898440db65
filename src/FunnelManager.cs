/*
 * Sends each named analytics event at most once while saved preferences persist: a saved flag
 * under the prefixed name blocks any repeat.
 */
using UnityEngine;

public static class FunnelManager
{
    public const string KeyPrefix = "April 11 ";

    public static void TrySendEvent(string eventName)
    {
        eventName = KeyPrefix + eventName;

        if (ExtendedPlayerPrefs.GetBool(eventName))
        {
            return;
        }

        ExtendedPlayerPrefs.SetBool(eventName, true);
        AnalyticsHelper.CustomEvent(eventName);
    }
}
