/*
 * Abstract hittable object that counts down from maxHits. Each TakeDamage plays a collision sound,
 * uses up one hit, swaps to a damage texture and emits a punch particle on the side matching the
 * hit direction. When the count reaches zero it spawns the optional hidden item and destroys
 * itself.
 */
using UnityEngine;

public abstract class Destroyable : MonoBehaviour, IDamagable
{
    public Vector2 hitParticlePivot;
    public GameObject hiddenItem;
    public float hiddenItemPosition;
    public int maxHits;

    /// <summary>
    /// Mirrors the pivot's x offset so particles appear on the opposite side.
    /// </summary>
    public Vector3 LeftParticlePivot => transform.position + new Vector3(-hitParticlePivot.x, hitParticlePivot.y, 0f);
    public Vector3 RightParticlePivot => transform.position + (Vector3)hitParticlePivot;

    protected int leftHits;

    public Texture2D[] damageTextures;
    protected Material rendererMaterial;
    private Animator animator;

    public virtual void Awake()
    {
        // Reading .material gives this renderer its own material instance, so texture swaps don't
        // affect other objects.
        rendererMaterial = GetComponentInChildren<MeshRenderer>().material;
        animator = GetComponent<Animator>();
    }

    public virtual void Start()
    {
        leftHits = maxHits;
    }

    private void OnDrawGizmos()
    {
        if(hiddenItem != null) ExtendedGizmos.DrawTextPoint(transform.position, hiddenItem.name.ToTitleCase());
        Gizmos.DrawWireSphere(LeftParticlePivot, 0.05f);
        Gizmos.DrawWireSphere(RightParticlePivot, 0.05f);
    }

    public void UpdateLeftHits()
    {
        animator.SetTrigger("HitBounce");
        leftHits--;

        if (leftHits == 0) AutoDestroy();
    }

    public void UpdateTexture(int newTextureIndex)
    {
        rendererMaterial.SetTexture("_MainTex", damageTextures[newTextureIndex]);
    }

    public virtual void AutoDestroy()
    {
        if (hiddenItem != null) Instantiate(hiddenItem, transform.parent.position + Vector3.up * hiddenItemPosition, transform.rotation);
        Destroy(gameObject);
    }

    public virtual void PlayVisualEfects(int damageDirection)
    {

        // A direction of -1 uses the right pivot unrotated; any other value uses the left pivot
        // turned 180 degrees around Y.
        if (damageDirection == -1) ParticleManager.PlayParticle("Punch", RightParticlePivot, Quaternion.Euler(Vector3.zero));
        else ParticleManager.PlayParticle("Punch", LeftParticlePivot, Quaternion.Euler(Vector3.up * 180f));

    }

    public virtual void TakeDamage(int damageDirection)
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.GenericCollision);
        UpdateLeftHits();
        // With maxHits 3, the first hit leaves 2 and shows texture 1.
        if (leftHits > 0) UpdateTexture(leftHits - 1);
        PlayVisualEfects(damageDirection);
    }
}
