/*
 * When the character enters a Peaks trigger and the kill succeeds, stops the spike obstacle and
 * plays a death animation that lifts and turns the model along curves, then hides it and shows a
 * tombstone.
 */
using UnityEngine;

public class CharacterRetractInteraction : CharacterBase {

    [CustomHeader("Animation")]
    public AnimationCurve positionCurve;
    public AnimationCurve rotationCurve;
    public AnimationCurve deathAnimationTimeCurve;
    public float deathAnimationDuration;

    private void OnTriggerEnter(Collider collider) {
        if (collider.CompareTag("Peaks")) {
            if (Health.Kill()) {

                // Searches the collider's object and its parents, so the tagged collider can sit
                // below the obstacle.
                RetractObstacle retractObstacle = collider.GetComponentInParent<RetractObstacle>();
                if (retractObstacle != null) retractObstacle.ForceDisappearAndStop();
                
                PlayDeathAnimation();
            }
        }
    }

    public void PlayDeathAnimation() { 
        Tween.Create(gameObject, "CharacterDeathAnimation", false, 0, 1, deathAnimationDuration, deathAnimationTimeCurve, (tween) => {
            // The position offset is vertical only, in world space from the character's position.
            Character.modelRoot.position = transform.position + Vector3.up * positionCurve.Evaluate(tween.Value);
            Character.modelRoot.localEulerAngles = (Mathf.Sign(Character.modelRoot.forward.magnitude) == -1 ? Vector3.back : Vector3.forward) * rotationCurve.Evaluate(tween.Value);
        }, (tween) => {
            Character.model.gameObject.SetActive(false);
            LevelManager.Instance.AppearTombstone(transform.position);
        });
    }
}
