/*
 * Checks for a hole below the character; if found, it tries to kill the character, and once the
 * hole's cover goes down a fall animation moves and shrinks the model, then hides it, raises the
 * cover and places a tombstone.
 */
using UnityEngine;

public class CharacterHoleInteraction : CharacterBase {

    public LayerMask groundObstacleLayerMask;

    [CustomHeader("Animation")]
    public CustomAnimationCurve positionCurve;
    public CustomAnimationCurve scaleCurve;
    public AnimationCurve fallAnimationTimeCurve;
    public float fallAnimationDuration;

    private Hole hole;

    public bool Check() {
        hole = Character.CheckForObjectTypeBelow<Hole>(groundObstacleLayerMask);
        if (hole != null) {
            bool canKill = Health.Kill();
            hole.DownCover(() => {
                // The cover still goes down when Kill refused, e.g. for an invincible character,
                // but the fall plays only after a real kill.
                if (canKill) {
                    PlayFallAnimation();
                }
            });
            return canKill;
        }
        return false;
    }

    private void PlayFallAnimation() {
        Tween.Create(gameObject, "CharacterDeathAnimation", false, 0, 1, fallAnimationDuration, fallAnimationTimeCurve, (tween) => {
            Character.modelRoot.position = transform.position + positionCurve.Evaluate(tween.Value);
            Character.modelRoot.localScale = scaleCurve.Evaluate(tween.Value);
        }, (tween) => {
            Character.model.gameObject.SetActive(false);
            hole.UpCover(() => {
                LevelManager.Instance.AppearTombstone(transform.position);
            });
        });
    }
}
