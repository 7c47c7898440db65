/*
 * Mud trap that reports InteractableType.Mud and fires an animator trigger for each interaction
 * phase. Start enables the screen MudEffect. Interact plays a "Mud" particle 0.25 above the trap
 * and hides the effect's particle. End disables the box collider so the trap stops colliding.
 */
using UnityEngine;

public class TrapObstacle : MonoBehaviour, IInteractable
{
    private BoxCollider collider;
    private Animator animator;

    public InteractableType InteractableType
    {
        get
        {
            return global::InteractableType.Mud;
        }
    }
    private void Awake()
    {
        collider = GetComponent<BoxCollider>();
        animator = GetComponent<Animator>();
    }
    public void InteractStart()
    {
        animator.SetTrigger("InteractStart");
        MudEffect.Instance.Enable();
    }

    public void Interact()
    {
        ParticleManager.PlayParticle("Mud", transform.position + Vector3.up * 0.25f, Quaternion.Euler(-90, 0, 0));
        animator.SetTrigger("Interact");
        MudEffect.Instance.HideParticle();
    }
    public void InteractEnd()
    {
        animator.SetTrigger("InteractEnd");
        collider.enabled = false;
    }
}
