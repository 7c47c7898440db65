/*
 * Forwards a parameterless call, such as a Unity animation event, to onCloseAnimationEnd
 * listeners.
 */
using UnityEngine;
using UnityEngine.Events;

public class SettingsScreenAnimatorEvents : MonoBehaviour
{
    public UnityEvent onCloseAnimationEnd = new UnityEvent();

    private void OnCloseAnimationEnd()
    {
        onCloseAnimationEnd.Invoke();
    }
}
