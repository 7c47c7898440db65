/*
 * Hit-counting box whose progress persists in the level data. Start removes it if the jigsaw was
 * already taken, or restores its hits otherwise. Each hit writes the remaining hits back and
 * refreshes the label and texture.
 */
using RensaVia.AudioManagement;
using TMPro;
using UnityEngine;

public class JigsawBox : Damagable
{
    TextMeshProUGUI counterText;

    public override void Awake()
    {
        base.Awake();
        this.counterText = base.GetComponentInChildren<TextMeshProUGUI>();
        // Aligns the label with the camera so the count faces the view.
        this.counterText.transform.parent.rotation = CameraController.Instance.transform.rotation;
    }

    public override void Start()
    {
        if(LevelManager.Instance.LevelData.JigsawTake)
        {
            Destroy(base.gameObject);
            return;
        }

        maxHits = LevelManager.Instance.LevelData.MaxJigsawBoxHits;
        leftHits = LevelManager.Instance.LevelData.JigsawBoxLeftHits;

        // A stored 0 counts as no saved progress, so the box starts full.
        if (leftHits == 0)
            leftHits = maxHits;

        UpdateVisualInformation();
    }

    public override void TakeDamage(int damageDirection)
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.GenericCollision);

        UpdateLeftHits();

        LevelManager.Instance.LevelData.JigsawBoxLeftHits = leftHits;

        UpdateVisualInformation();
        PlayVisualEfects(damageDirection);
    }

    void UpdateVisualInformation()
    {
        counterText.text = leftHits.ToString();

        float maxHitsPerTexture = (float)maxHits / (damageTextures.Length + 1);

        // Hits split into Length+1 bands; e.g. 10 hits and 4 textures give 2 per band, so 5 left
        // shows texture 1, while 8 or more leaves it unchanged.
        int boxDamageLevel = (int)Mathf.Floor(leftHits / maxHitsPerTexture);
        if (boxDamageLevel < damageTextures.Length)
        {
            UpdateTexture(damageTextures.Length - 1 - boxDamageLevel);
        }
    }
}
