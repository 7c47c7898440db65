/*
 * On a flip, casts a ray ahead of the character and, on hitting a solid obstacle, plays a half
 * flip that rotates up and back, damaging the obstacle and shaking the camera at the peak, with
 * flipping disabled until it ends.
 */
using UnityEngine;

public class CharacterDamagableInteraction : CharacterBase {

    public LayerMask solidObstacleLayerMask;

    public CameraShakeSettings collisionShake;

    private CharacterFlipInfo FlipInfo => Character.FlipInfo;

    public bool Check() {
        // The ray starts 0.375 above or below the centre, by the vertical direction, and reaches
        // one unit along Forward.
        Ray ray = new Ray(transform.position + Vector3.up * (0.375f * FlipInfo.Direction.y), FlipInfo.Forward);
        if (Physics.Raycast(ray, out RaycastHit hit, 1f, solidObstacleLayerMask)) {
            StartFlip(hit.collider);
            return true;
        }
        return false;
    }

    private void StartFlip(Collider solidObstacle) {
        Character.canFlip = false;

        Tween.Create(gameObject, "StartIncompleteFlip", false, 0, 1, Character.currentFlipTime / 2, (startTween) => {
            transform.RotateAround(FlipInfo.RotationPivot, FlipInfo.RotationAxis, startTween.DeltaValue * 90 * FlipInfo.Direction.y);
        }, (startTween) => {
            if (solidObstacle != null) {
                IDamagable damagable = solidObstacle.GetComponent<IDamagable>();
                if (damagable != null) {
                    // Passes the opposite of the horizontal direction, e.g. -1 when moving right.
                    damagable.TakeDamage(-FlipInfo.Direction.x);
                }
                CameraController.Instance.Shake(collisionShake);
            }
            Tween.Create(gameObject, "EndIncompleteFlip", false, 0, 1, Character.currentFlipTime / 2, (tween) => {
                transform.RotateAround(FlipInfo.RotationPivot, FlipInfo.RotationAxis, -tween.DeltaValue * 90 * FlipInfo.Direction.y);
            }, (endTween) => {
                EndFlip();
            });
        });
    }

    private void EndFlip() {
        // Leaves canFlip false once the level has failed or completed.
        if (LevelManager.Instance.LevelFail || LevelManager.Instance.LevelComplete) return;
        Character.canFlip = true;
    }

}
