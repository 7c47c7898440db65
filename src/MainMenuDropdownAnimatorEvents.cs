/*
 * Forwards a private OnExitAnimationEnd call to an inspector-wired UnityEvent.
 */
using UnityEngine;
using UnityEngine.Events;

public class MainMenuDropdownAnimatorEvents : MonoBehaviour 
{
    public UnityEvent onExitAnimationEnd;

    private void OnExitAnimationEnd()
    {
        onExitAnimationEnd.Invoke();
    }

}
