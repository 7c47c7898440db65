/*
 * Base for every character component, exposing the character's sibling components through static
 * properties that are looked up lazily from the first CharacterBase found in the scene and then
 * cached for all subclasses.
 */
using UnityEngine;

public class CharacterBase : MonoBehaviour {
    private static Rigidbody rigidbody;
    private static BoxCollider boxCollider;
    private static Character character;
    private static CharacterHealth health;
    private static CharacterAudio audio;
    private static CharacterAI aI;

    /// <summary>
    /// Does a scene search on each read, unlike the cached properties below.
    /// </summary>
    public static bool Exist { get { return FindObjectOfType<CharacterBase>() != null; } }

    public static Rigidbody Rigidbody {
        get {
            // Each getter re-runs Setup while its cached value is null, which also retries after
            // the cached object was destroyed, since Unity treats destroyed objects as null.
            if (rigidbody == null) Setup();
            return rigidbody;
        }
    }

    public static BoxCollider BoxCollider {
        get {
            if (boxCollider == null) Setup();
            return boxCollider;
        }
    }

    public static Character Character {
        get {
            if (character == null) Setup();
            return character;
        }
    }

    public static CharacterHealth Health {
        get {
            if (health == null) Setup();
            return health;
        }
    }

    public static CharacterAudio Audio {
        get {
            if (audio == null) Setup();
            return audio;
        }
    }

    public static CharacterAI AI {
        get {
            if (aI == null) Setup();
            return aI;
        }
    }

    public virtual void Awake() {
        Setup();
    }

    /// <summary>
    /// Fills only fields that are still null; with no CharacterBase in the scene nothing is set and
    /// the getters return null.
    /// </summary>
    private static void Setup() {
        CharacterBase characterBase = FindObjectOfType<CharacterBase>();
        if (characterBase == null) return;
        if (rigidbody == null) rigidbody = characterBase.GetComponent<Rigidbody>();
        if (boxCollider == null) boxCollider = characterBase.GetComponent<BoxCollider>();
        if (character == null) character = characterBase.GetComponent<Character>();
        if (health == null) health = characterBase.GetComponent<CharacterHealth>();
        if (audio == null) audio = characterBase.GetComponent<CharacterAudio>();
        if (aI == null) aI = characterBase.GetComponent<CharacterAI>();
    }
}
