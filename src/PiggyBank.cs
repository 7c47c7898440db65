/*
 * Obstacle that reacts to hits through IDamagable. Each TakeDamage plays a hurt sound, fires the
 * animator's TakeDamage trigger, and shows the damage texture for half the character's
 * defaultFlipTime before restoring the original texture.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PiggyBank : MonoBehaviour, IDamagable
{
    // Variables
    public Texture2D originalTexture;
    public Texture2D damageTexture;

    float resetTime;

    // Linked Components
    MeshRenderer meshRenderer;
    Animator animator;

    // Methods
    void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        animator = GetComponent<Animator>();
    }

    void Start()
    {
        // With a defaultFlipTime of 0.6, the damage texture stays for 0.3 seconds.
        resetTime = CharacterBase.Character.defaultFlipTime / 2;
    }

    IEnumerator ChangeTexture()
    {
        meshRenderer.material.SetTexture("_MainTex", damageTexture);

        yield return new WaitForSeconds(resetTime);

        meshRenderer.material.SetTexture("_MainTex", originalTexture);
    }

    void CreateCoin()
    {
        if (LevelData.LeftTimeToAppearPiggyBank.Ticks == 0)
        {
            LevelData.ResetLeftAppearPiggyBankTime();
        }
        LevelManager.Instance.InstantiateCoin(transform.position + Vector3.up);
    }

    // IDamagable Members
    public void TakeDamage(int damageDirection)
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.PigHurt);
        animator.SetTrigger("TakeDamage");

        // A later hit restarts the timing, so the original texture comes back resetTime after the
        // last hit.
        StopAllCoroutines();
        StartCoroutine(ChangeTexture());
    }
}
