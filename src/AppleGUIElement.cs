/*
 * One apple slot of the level complete screen. Initialize shows the apple child only if the apple
 * was taken. Drop sets the animator's "Drop" trigger; the clip's end event OnDropAnimationEnd
 * raises onDropAnimationEnd.
 */
using UnityEngine;
using UnityEngine.Events;

public class AppleGUIElement : MonoBehaviour
{
    public GameObject apple;
    public UnityEvent onDropAnimationEnd = new UnityEvent();

    public void Initialize(TemporalAppleData data)
    {
        apple.SetActive(data.take);
    }

    public void Drop()
    {
        GetComponent<Animator>().SetTrigger("Drop");
    }

    void OnDropAnimationEnd()
    {
        onDropAnimationEnd.Invoke();
    }
}
