/*
 * Base class for store pages. Open stores a callback that OnEnterAnimationEnd runs. Close fires
 * the Exit trigger and stores a callback that OnExitAnimationEnd runs after deactivating the
 * object. Nothing in this class calls those two private methods, so they depend on being invoked
 * by name from outside.
 */
using UnityEngine;

public class StoreScreen : MonoBehaviour 
{
    private StoreManager controller;
    public string screenName;
    public StoreScreenType screenType;

    protected Animator animator;

    private System.Action onOpenAnimationEnd;
    private System.Action onCloseAnimationEnd;

    protected StoreManager Controller
    {
        get
        {
            if(controller == null)
                controller = StoreManager.Instance;

            return controller;
        }
    }

    public virtual void Awake()
    {
        animator = GetComponent<Animator>();
    }
    
    private void OnEnable()
    {
        // Steps the animator once, using the frame's delta time, as soon as the object is enabled.
        animator.Update(Time.deltaTime);
    }

    public virtual void Open(System.Action onEnd = null)
    {
        // Replaces any earlier callback. A null callback means nothing runs when the enter
        // animation ends.
        onOpenAnimationEnd = onEnd;
    }

    public virtual void Close(System.Action onEnd = null)
    {
        animator.SetTrigger("Exit");
        onCloseAnimationEnd = onEnd;
    }

    private void OnEnterAnimationEnd()
    {
        if(onOpenAnimationEnd != null)
        {
            onOpenAnimationEnd();
        }
    }

    private void OnExitAnimationEnd()
    {
        // The object is hidden before the callback runs, so the callback sees this screen already
        // inactive.
        gameObject.SetActive(false);

        if(onCloseAnimationEnd != null)
        {
            onCloseAnimationEnd();
        }
    }

}
