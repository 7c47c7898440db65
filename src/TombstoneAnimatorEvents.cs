/*
 * Turns calls to AppearEnd and DisappearEnd into UnityEvent invocations; the events are hidden
 * from the Inspector, so listeners subscribe from code.
 */
using UnityEngine;
using UnityEngine.Events;

public class TombstoneAnimatorEvents : MonoBehaviour
{
    [HideInInspector] public UnityEvent onAppearEnd = new UnityEvent();
    
    [HideInInspector] public UnityEvent onDisappearEnd = new UnityEvent();
    
    public void AppearEnd()
    {
        onAppearEnd.Invoke();
    }

    public void DisappearEnd()
    {
        onDisappearEnd.Invoke();
    }
}
