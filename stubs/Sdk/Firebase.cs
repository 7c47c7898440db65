// Stand-in for Firebase and Firebase Analytics: dependencies always available; logged events go to the analytics log.
using System;
using System.Threading.Tasks;
using UnityEngine.Simulation;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public class FirebaseApp
    {
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            // Returns a task that is already complete and always Available; Firebase's own check
            // can report dependencies that are missing or out of date.
            return Task.FromResult(DependencyStatus.Available);
        }
    }
}

namespace Firebase.Analytics
{
    // The setters are silent: the game calls them from a thread-pool continuation.
    public static class FirebaseAnalytics
    {
        public const string EventLogin = "login";
        public const string EventJoinGroup = "join_group";
        public const string ParameterGroupId = "group_id";
        public const string UserPropertySignUpMethod = "sign_up_method";

        /// <summary>
        /// Disabling collection does not stop LogEvent here, unlike Firebase.
        /// </summary>
        public static void SetAnalyticsCollectionEnabled(bool enabled) { }
        public static void SetUserProperty(string name, string property) { }
        public static void SetUserId(string userId) { }
        public static void SetMinimumSessionDuration(TimeSpan timeSpan) { }
        public static void SetSessionTimeoutDuration(TimeSpan timeSpan) { }

        public static void LogEvent(string name)
        {
            EngineLog.Write("analytics", "firebase " + name);
        }

        public static void LogEvent(string name, string parameterName, float parameterValue)
        {
            EngineLog.Write("analytics", $"firebase {name} {parameterName}={parameterValue}");
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            EngineLog.Write("analytics", $"firebase {name} {parameterName}={parameterValue}");
        }
    }
}
