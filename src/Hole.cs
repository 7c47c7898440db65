/*
 * Plays the cover Down or Up animation and stores the given callback, which the matching end
 * method invokes when that animation ends; only the latest callback per direction is kept, and the
 * end method needs one stored.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class Hole : MonoBehaviour
{
    Animator animator;

    Action onCoverDownAnimationEnd;
    Action onCoverUpAnimationEnd;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void DownCover(Action onCoverDownAnimationEnd)
    {
        this.onCoverDownAnimationEnd = onCoverDownAnimationEnd;
        animator.SetTrigger("Down");
    }

    void OnCoverDownAnimationEnd()
    {
        onCoverDownAnimationEnd();
    }

    public void UpCover(Action onCoverUpAnimationEnd)
    {
        this.onCoverUpAnimationEnd = onCoverUpAnimationEnd;
        animator.SetTrigger("Up");
    }

    void OnCoverUpAnimationEnd()
    {
        onCoverUpAnimationEnd();
    }
}
