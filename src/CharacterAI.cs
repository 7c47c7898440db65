/*
 * After the level completes, flips the character automatically, chaining each new random-direction
 * flip 0.1 seconds after the previous one ends.
 */
using UnityEngine;

public class CharacterAI : CharacterBase {
    public bool started;

    public override void Awake() {
        base.Awake();
        LevelManager.Instance.onLevelComplete.AddListener(AutoFlip);
        Character.onFlipEnd.AddListener(OnFlipEnd);
    }

    private void AutoFlip() {
        started = true;
        // Integer Random.Range excludes 2, so left and right are equally likely.
        int horizontalDirection = Random.Range(0, 2) == 0 ? -1 : 1;
        Character.StartFlip(horizontalDirection, 1);
    }

    private void OnFlipEnd() {
        if (!started) return;
        Tween.Delay(gameObject, "FlipDelay", false, 0.1f, (tween) => {
            AutoFlip();
        });
    }
}
