// Stand-in for UnityEngine.Analytics: custom events go to the analytics log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Simulation;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, AnalyticsDisabled }

    public static class Analytics
    {
        public static bool enabled { get; set; } = true;

        public static AnalyticsResult CustomEvent(string customEventName)
        {
            return CustomEvent(customEventName, null);
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            if (!enabled) return AnalyticsResult.AnalyticsDisabled;
            // Takes any number of parameters, unlike Unity Analytics, which returns TooManyItems
            // beyond ten.
            string data = eventData == null ? "" : " " + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value));
            EngineLog.Write("analytics", customEventName + data);
            return AnalyticsResult.Ok;
        }
    }
}
