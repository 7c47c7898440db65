/*
 * Base behaviour for blocks that take a fixed number of hits. Start fills leftHits from maxHits.
 * Each TakeDamage plays a sound, counts the hit through UpdateLeftHits, swaps the damage texture
 * and plays a punch particle on the right pivot for direction -1, or on the left pivot otherwise.
 * When the count reaches zero, AutoDestroy spawns hiddenItem and destroys the object. Awake must
 * run before any hit because it caches the material and animator.
 */
using UnityEngine;

public abstract class Damagable : MonoBehaviour, IDamagable
{
    public Vector2 hitParticlePivot;

    public GameObject hiddenItem;
    public float hiddenItemPosition;

    public int maxHits;
    protected int leftHits;

    public Texture2D[] damageTextures;

    protected Material rendererMaterial;

    protected Animator animator;

    public Vector3 LeftParticlePivot
    {
        get
        {
            // Mirrors hitParticlePivot across x so both sides share one offset; e.g. pivot (0.5,
            // 0.2) gives position + (-0.5, 0.2, 0).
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

    public virtual void Awake()
    {
        // Reading .material gives this renderer its own material instance, so texture swaps change
        // only this block.
        rendererMaterial = base.GetComponentInChildren<MeshRenderer>().material;
        animator = base.GetComponent<Animator>();
    }

    public virtual void Start()
    {
        leftHits = maxHits;
    }

    void OnDrawGizmos()
    {
        if(hiddenItem != null)
            ExtendedGizmos.DrawTextPoint(transform.position, hiddenItem.name.ToTitleCase());

        Gizmos.DrawWireSphere(LeftParticlePivot, 0.05f);
        Gizmos.DrawWireSphere(RightParticlePivot, 0.05f);
    }

    public void UpdateLeftHits()
    {
        this.animator.SetTrigger("HitBounce");

        this.leftHits--;

        if (leftHits == 0)
        {
            AutoDestroy();
        }
    }

    public void UpdateTexture(int newTextureIndex)
    {
        rendererMaterial.SetTexture("_MainTex", this.damageTextures[newTextureIndex]);
    }

    public virtual void AutoDestroy()
    {
        if(hiddenItem != null)
        {
            // The spawn is offset from the parent's position, not this object's, so this object
            // needs a parent.
            GameObject.Instantiate(hiddenItem, transform.parent.position + Vector3.up * this.hiddenItemPosition, base.transform.rotation);
        }
        Destroy(base.gameObject);
    }

    public virtual void PlayVisualEfects(int damageDirection)
    {
        if(damageDirection == -1)
        {
            ParticleManager.PlayParticle("Punch", this.RightParticlePivot, Quaternion.Euler(Vector3.zero));
        }
        else
        {
            ParticleManager.PlayParticle("Punch", this.LeftParticlePivot, Quaternion.Euler(Vector3.up * 180));
        }
    }

    public virtual void TakeDamage(int damageDirection)
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.GenericCollision);

        this.UpdateLeftHits();
        if (leftHits > 0)
        {
            // Textures are indexed by hits left minus one; with maxHits 3, the first hit leaves 2
            // and shows damageTextures[1], the next shows [0], and at zero none is set.
            UpdateTexture(leftHits - 1);
        }

        PlayVisualEfects(damageDirection);
    }
}
