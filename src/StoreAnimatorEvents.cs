/*
 * Forwards a private exit-animation-end call to an inspector-assigned UnityEvent.
 */
using UnityEngine;
using UnityEngine.Events;

public class StoreAnimatorEvents : MonoBehaviour 
{
    public UnityEvent onExitAnimationEnd;

    private void OnExitAnimationEnd()
    {
        onExitAnimationEnd.Invoke();
    }
}
