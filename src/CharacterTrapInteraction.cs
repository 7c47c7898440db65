/*
 * Handles mud traps below the character: first contact starts the interaction, and while stuck
 * each check counts as a tap that plays a short wobble instead of a flip, until enough taps free
 * the character.
 */
using UnityEngine;

public class CharacterTrapInteraction : CharacterBase {

    public LayerMask groundObstacleLayerMask;

    [Space]
    public int tapsToUnstick;
    private int currentUnstickTaps;

    public float stickAnimationAngle;
    public float stickAnimationTime;
    public AnimationCurve stickAnimationFlipCurve;
    public AnimationCurve stickAnimationScaleCurve;

    private CharacterFlipInfo FlipInfo => Character.FlipInfo;

    public void CheckForFirstInteraction() {
        IInteractable interactable = Character.CheckForInteractableBelow(groundObstacleLayerMask);
        if (interactable != null) {
            interactable.InteractStart();
            // The tap hint appears only when a tutorial manager is present.
            if (LevelTutorialManager.Instance != null) LevelTutorialManager.Instance.mudPhoneTapAnimator.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns true only when the mud consumed the tap; with tapsToUnstick 3, taps one and two
    /// return true and wobble, and tap three ends the interaction, resets the count and returns
    /// false.
    /// </summary>
    public bool Check() {
        IInteractable interactable = Character.CheckForInteractableBelow(groundObstacleLayerMask);
        if (interactable != null) {
            if (interactable.InteractableType == InteractableType.Mud) {
                currentUnstickTaps++;
                if (currentUnstickTaps < tapsToUnstick) {
                    interactable.Interact();
                    StartFlip();
                    Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.MudHazard);
                    return true;
                } else {
                    if(LevelTutorialManager.Instance != null) LevelTutorialManager.Instance.mudPhoneTapAnimator.SetTrigger("Exit");
                    interactable.InteractEnd();
                    currentUnstickTaps = 0;
                    Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.MudHazardExit);
                }
            } else {
                return false;
            }
        }
        return false;
    }

    private void StartFlip() {
        Character.canFlip = false;
        Tween.Create(gameObject, "StartSmallFlip", false, 0, 1, stickAnimationTime, stickAnimationFlipCurve, (tween) => {
            // Tilts about the same pivot and axis a real flip uses, scaled by stickAnimationAngle,
            // while squashing the height along a curve.
            transform.RotateAround(FlipInfo.RotationPivot, FlipInfo.RotationAxis, tween.DeltaValue * stickAnimationAngle * FlipInfo.Direction.y);
            transform.localScale = new Vector3(transform.localScale.x, stickAnimationScaleCurve.Evaluate(tween.Progress), transform.localScale.z);
        }, (tween) => {
            EndFlip();
        });
    }

    private void EndFlip() {
        // Leaves flipping disabled once the level has failed or completed.
        if (LevelManager.Instance.LevelFail || LevelManager.Instance.LevelComplete) return;
        Character.canFlip = true;
    }

}
