/*
 * Relays the shared tutorial block for key into this component's own UnityEvents, subscribing in
 * Awake and unsubscribing in OnDestroy.
 */
using UnityEngine;
using UnityEngine.Events;

public abstract class TutorialBlockBase : MonoBehaviour
{
    public TutorialKey key;
    public UnityEvent onTrigger = new UnityEvent();
    public UnityEvent onFinish = new UnityEvent();

    public virtual void Awake()
    {
        // Blocks throws KeyNotFoundException when the asset has no block with this key.
        TutorialManager.Blocks[key].onTrigger.AddListener(OnTrigger);
        TutorialManager.Blocks[key].onFinish.AddListener(OnFinish);
    }
    void OnDestroy()
    {
        TutorialManager.Blocks[key].onTrigger.RemoveListener(OnTrigger);
        TutorialManager.Blocks[key].onFinish.RemoveListener(OnFinish);
    }

    public virtual void OnTrigger() => onTrigger.Invoke();
    public virtual void OnFinish() => onFinish.Invoke();
}
