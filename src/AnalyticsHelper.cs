/*
 * Sends a named custom event through Unity Analytics and does nothing while analytics are
 * disabled.
 */
using UnityEngine;

public static class AnalyticsHelper
{
    public static void CustomEvent(string customEventName)
    {
        if (!UnityEngine.Analytics.Analytics.enabled) return;

        UnityEngine.Analytics.Analytics.CustomEvent(customEventName);
    }
}
