/*
 * Obstacle that reacts to damage with a collision sound, a "Punch" particle on one side chosen by
 * the hit direction, and a HitBounce animator trigger. The left pivot mirrors hitParticlePivot in
 * X, and gizmos draw both pivots.
 */
using UnityEngine;
using RensaVia;

public class SolidObstacle : MonoBehaviour, IDamagable
{
    public Vector3 LeftParticlePivot
    {
        get
        {
            // For example, hitParticlePivot (0.3, 0.1) at the origin gives left (−0.3, 0.1, 0) and
            // right (0.3, 0.1, 0).
            return transform.position + new Vector3(-hitParticlePivot.x, hitParticlePivot.y, 0);
        }
    }
    public Vector3 RightParticlePivot
    {
        get
        {
            return transform.position + (Vector3)hitParticlePivot;
        }
    }
    public Vector2 hitParticlePivot;

    private Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    private void OnDrawGizmos()
    {
        Gizmos.DrawWireSphere(LeftParticlePivot, 0.05f);
        Gizmos.DrawWireSphere(RightParticlePivot, 0.05f);
    }
    public virtual void TakeDamage(int damageDirection)
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.GenericCollision);
        // Direction −1 uses the right pivot with no rotation. Any other value uses the left pivot,
        // rotated 180° about Y.
        if (damageDirection == -1)
        {
            ParticleManager.PlayParticle("Punch", RightParticlePivot, Quaternion.Euler(Vector3.zero));
        }
        else
        {
            ParticleManager.PlayParticle("Punch", LeftParticlePivot, Quaternion.Euler(Vector3.up * 180));
        }
        animator.SetTrigger("HitBounce");
    }
}
