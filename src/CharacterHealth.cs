/*
 * Kill fails the level with a death sound and camera shake, returning false if already failed or
 * invincible.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CharacterHealth : CharacterBase {

    public CameraShakeSettings deathShake;

    [CustomHeader("Development")]
    public bool invencible;

    public bool Kill() {
        if (LevelManager.Instance.LevelFail || invencible) return false;
        Audio.PlayDeathSound();
        CameraController.Instance.Shake(deathShake);
        LevelManager.Instance.FailLevel();
        return true;
    }
}
