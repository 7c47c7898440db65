/*
 * Relays an OnLeftLivesCounterChange call, such as one from an animation event, to a UnityEvent
 * set up in the inspector.
 */
using UnityEngine;
using UnityEngine.Events;

public class DeathScreenGhostAnimatorEvents : MonoBehaviour
{
    public UnityEvent onLeftLivesCounterChange = new UnityEvent();

    private void OnLeftLivesCounterChange()
    {
        onLeftLivesCounterChange.Invoke();
    }
}
