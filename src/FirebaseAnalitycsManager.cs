/*
 * Wraps Firebase Analytics setup and event logging. InitAnalytics starts an asynchronous
 * dependency check. Only when that check reports Available does InitializeFirebase turn on
 * collection, set the user identity and session timing, and set the Initialized flag. The logging
 * methods pass their arguments straight to FirebaseAnalytics.
 */
using Firebase;
using Firebase.Analytics;
using System;
using UnityEngine;

public class FirebaseAnalitycsManager : MonoBehaviour
{
    bool initialized = false;
    public bool Initialized { get { return initialized; } }
    /// <summary>
    /// Holds the last result of the dependency check. It starts as UnavailableOther, so it cannot
    /// read Available before the check completes.
    /// </summary>
    DependencyStatus dependencyStatus = DependencyStatus.UnavailableOther;

    public void InitAnalytics()
    {
        Firebase.FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
            dependencyStatus = task.Result;
            if (dependencyStatus == DependencyStatus.Available)
            {
                InitializeFirebase();
            }
            else
            {
                Debug.LogError(
                  "Could not resolve all Firebase dependencies: " + dependencyStatus);
            }
        });
    }

    void InitializeFirebase()
    {
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
        FirebaseAnalytics.SetUserProperty(FirebaseAnalytics.UserPropertySignUpMethod, "Google");
        FirebaseAnalytics.SetUserId(SystemInfo.deviceUniqueIdentifier);
        // A session counts after 10 seconds of activity and ends after 30 minutes of inactivity.
        FirebaseAnalytics.SetMinimumSessionDuration(new TimeSpan(0, 0, 10));
        FirebaseAnalytics.SetSessionTimeoutDuration(new TimeSpan(0, 30, 0));
        initialized = true;
    }

    public void SendEvent(string eventName, string subName, float value)
    {
        FirebaseAnalytics.LogEvent(eventName, subName, value);
    }

    public void EventLogin()
    {
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventLogin);
    }

    public void GroupJoin(string groupName)
    {
        FirebaseAnalytics.LogEvent(
                   FirebaseAnalytics.EventJoinGroup,
                   FirebaseAnalytics.ParameterGroupId,
                   groupName
               );

    }

    public void SetUserProperty(string property, string value)
    {
        Firebase.Analytics.FirebaseAnalytics.SetUserProperty(property, value);
    }
}
