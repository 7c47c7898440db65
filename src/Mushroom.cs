/*
 * Smash disables the capsule collider and fires the Squash trigger. OnSmashAnimationEnd destroys
 * the GameObject when it is invoked, for example by an animation event.
 */
using UnityEngine;

public class Mushroom : MonoBehaviour
{
    private Animator animator;
    private CapsuleCollider collider;

    private void Awake()
    {
        animator = GetComponent<Animator>();
        collider = GetComponent<CapsuleCollider>();
    }

    public void OnSmashAnimationEnd()
    {
        Destroy(gameObject);
    }

    public void Smash()
    {
        collider.enabled = false;
        animator.SetTrigger("Squash");
    }
}
