/*
 * Grave object left at the last death spot. When destroyed, it drops the coins collected before
 * that death, clears the tombstone state in LevelManager and LevelData, shows its ghost turned
 * 180° on Y and removes itself.
 */
using UnityEngine;

public class Tombstone : Damagable
{
    public GameObject ghost;
    public override void AutoDestroy()
    {
        // Each spawned coin is immediately picked up by InstantiateCoin, so the coins go straight
        // back into currentCoinCount.
        for (int i = 0; i < LevelManager.Instance.LevelData.CollectedCoinsBeforeLastDead; i++)
        {
            LevelManager.Instance.InstantiateCoin(transform.position + Vector3.up * hiddenItemPosition);
        }
        LevelManager.Instance.lastTombstone = null;
        LevelManager.Instance.LevelData.TombstonePosition = Vector2Int.zero;

        ghost.transform.eulerAngles = Vector3.up * 180;
        ghost.SetActive(true);
        Destroy(gameObject);
    }

    public void Appear()
    {
        animator.Play("Appear");
        // Update(0) applies the first frame of Appear right away, rather than on the next animator
        // tick.
        animator.Update(0f);
    }
    public void Disappear()
    {
        animator.Play("Disappear");
    }
}
