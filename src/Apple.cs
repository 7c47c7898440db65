/*
 * A pickup that is either a normal apple or, when Initialize gets goldAppleObtain, a gold one that
 * pays a coin instead. Initialize must run after Awake because it uses the cached material; it
 * also records the spawn position and the temporalData later passed to ApplesManager.
 */
using UnityEngine;

public class Apple : MonoBehaviour
{
    Vector3 originalPosition;
    public Texture normalTexture;
    public Texture goldTexture;

    public TemporalAppleData temporalData;

    bool goldAppleObtain;

    Animator animator;
    Material material;

    // Properties
    public Vector3 OriginalPosition => originalPosition;

    // Methods
    void Awake()
    {
        animator = GetComponent<Animator>();
        material = GetComponent<MeshRenderer>().material;
    }

    public void Initialize(TemporalAppleData temporalData, bool goldAppleObtain)
    {
        this.temporalData = temporalData;
        this.goldAppleObtain = goldAppleObtain;

        originalPosition = transform.position;
        material.SetTexture("_MainTex", goldAppleObtain ? goldTexture : normalTexture);
    }

    public void Pickup()
    {
        // The animator stops so the apple holds its pose. A normal apple goes to ApplesManager and
        // is not destroyed here, while a gold one spawns a coin in its place and destroys itself.
        animator.enabled = false;
        ParticleManager.PlayParticle("ApplePickup", transform.position, Quaternion.identity);

        if (!goldAppleObtain)
        {
            ApplesManager.Instance.AddApple(transform, temporalData);
            Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ApplePickup);
        }
        else
        {
            LevelManager.Instance.InstantiateCoin(transform.position);
            Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CoinPickup);

            Destroy(gameObject);
        }
    }
}
