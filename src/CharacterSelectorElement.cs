/*
 * One carousel slot. Setup stores the character's data and finds the child objects named Model,
 * Padlock and FocusButton. Initialize and UpdateLockState then show either the character's texture
 * or the shared locked texture with the padlock. Start/StopModelRotation spin the model while the
 * slot is selected. Setup must run before Initialize, because the hidden fields it fills are what
 * the other methods use.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelectorElement : MonoBehaviour
{
    // Variables
    public CharacterData characterData;
    [SerializeField, HideInInspector] Texture2D lockedTexture;

    // Linked Components
    public RectTransform rectTransform;
    [SerializeField, HideInInspector] GameObject model;
    [SerializeField, HideInInspector] MeshFilter meshFilter;
    [SerializeField, HideInInspector] MeshRenderer meshRenderer;
    Quaternion originalRotation;
    bool rotateModel;

    [SerializeField, HideInInspector] GameObject padlock;
    [HideInInspector] public Button focusButton;

    // Methods
    void Start()
    {
        // Captured once so StopModelRotation can ease back to the pose held before any spinning.
        originalRotation = model.transform.rotation;
    }

    void Update()
    {
        if (rotateModel)
        {
            // Spins at 50 degrees per second around the model's own up axis, independent of frame
            // rate.
            model.transform.Rotate(Vector3.up * Time.deltaTime * 50, Space.Self);
        }
    }

    public void Setup(CharacterData data, Texture2D lockedTexture)
    {
        characterData = data;
        this.lockedTexture = lockedTexture;
        rectTransform = GetComponent<RectTransform>();
        model = transform.Find("Model").gameObject;
        model.transform.localPosition = new Vector3(0, 0, CharacterSelectorManager.CharacterZPosition);
        meshFilter = model.GetComponent<MeshFilter>();
        meshRenderer = model.GetComponent<MeshRenderer>();
        meshFilter.mesh = data.mesh;
        padlock = transform.Find("Padlock").gameObject;
        focusButton = transform.Find("FocusButton").GetComponent<Button>();
    }

    public void Initialize()
    {
        meshRenderer.material.mainTexture = characterData.texture;
        UpdateLockState();
    }

    public void UpdateLockState()
    {
        padlock.SetActive(characterData.Lock);
        meshRenderer.material.SetTexture("_MainTex", characterData.Lock ? lockedTexture : characterData.texture);
    }

    public void StartModelRotation()
    {
        rotateModel = true;
    }

    public void StopModelRotation()
    {
        rotateModel = false;

        Quaternion startRotation = model.transform.rotation;

        // Lerps from the rotation held when the spin stopped toward originalRotation by
        // tween.Value, so the model settles back instead of snapping.
        Tween.Create(gameObject, "StopRotation", false, 0, 1, 0.2f, tween =>
        {
            model.transform.rotation = Quaternion.Lerp(startRotation, originalRotation, tween.Value);
        });
    }
}
