/*
 * Turns a private OnScreenExit call into the onScreenExit UnityEvent, which is created inline.
 */
using UnityEngine;
using UnityEngine.Events;

public class StoreScreenAnimatorEvents : MonoBehaviour 
{
    public UnityEvent onScreenExit = new UnityEvent();

    private void OnScreenExit()
    {
        onScreenExit.Invoke();
    }
}
