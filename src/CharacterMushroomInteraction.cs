/*
 * Touching a mushroom smashes it and inverts the character's horizontal controls for a set number
 * of flips, showing a dizzy particle whose emission rate and a screen effect weight fade as the
 * count drops, then restores normal controls.
 */
using UnityEngine;

public class CharacterMushroomInteraction : CharacterBase {

    public ParticleSystem dizzyParticle;
    private ParticleSystem.EmissionModule dizzyParticleEmision;
    public int invertFlips;
    private int leftInvertFlips;

    private bool active;

    public override void Awake() {
        base.Awake();
        Character.onFlipEnd.AddListener(OnCharacterFlipEnd);
    }

    private void Start() {
        // Replaces the prefab reference with a copy parented to the character's position
        // transform.
        dizzyParticle = Instantiate(dizzyParticle, Character.PositionTransform);
        dizzyParticleEmision = dizzyParticle.emission;
        dizzyParticle.gameObject.SetActive(false);
        dizzyParticle.transform.localPosition = new Vector3(0, 1, -1);
    }

    private void OnTriggerEnter(Collider collider) {
        if (collider.CompareTag("Mushroom")) {
            Mushroom mushroom = collider.GetComponent<Mushroom>();
            if (mushroom != null) {
                mushroom.Smash();
                // Another mushroom while dizzy resets the count rather than adding to it.
                leftInvertFlips = invertFlips;
                CharacterBase.Character.FlipInfo.InvertDirection = true;
                dizzyParticle.gameObject.SetActive(true);
                active = true;
            }
        }
    }

    private void OnCharacterFlipEnd() {
        if (!active) return;
        leftInvertFlips--;
        dizzyParticleEmision.rateOverTime = leftInvertFlips;
        // With invertFlips 4, the weight goes 0.75, 0.5, 0.25, then 0 on the last flip.
        DizzyEffect.Instance.UpdateColorLayerWeight((float)leftInvertFlips / invertFlips);
        if (leftInvertFlips <= 0) {
            dizzyParticle.gameObject.SetActive(false);
            DizzyEffect.Instance.Disable();
            CharacterBase.Character.FlipInfo.InvertDirection = false;
            active = false;
        }
    }

}
