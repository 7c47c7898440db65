/*
 * Keeps a label localized: it subscribes to LanguageChanged on enable and draws at once, so the
 * text is right before any change, and unsubscribes on disable. Each draw applies the current font
 * and material, wraps the text for id with prefix and suffix, and raises TextChanged.
 */
using UnityEngine;
using TMPro;

public class LanguageLocalize : MonoBehaviour
{
    public delegate void LanguageLocalizer(LanguageLocalize LabelLocalizer);

    public TextMeshProUGUI label;
    public string id;

    public string addAtTheStart;
    public string addAtTheEnd;
    public bool switchOnjapanesse;

    public int MaterialId;

    public event LanguageLocalizer TextChanged;

    void OnEnable()
    {
        LanguageWizard.LanguageChanged += DrawText;
        DrawText();
    }

    private void DrawText()
    {
        label.font = LanguageWizard.CurrentFont;
        label.fontSharedMaterial = LanguageWizard.MaterialPack.GetMaterial(MaterialId);

        // With switchOnjapanesse set and language ID 8, prefix and suffix trade places.
        if (switchOnjapanesse && LanguageWizard.GetCurrentLanguageID() == 8)
        {
            label.UpdateText(addAtTheEnd + LanguageWizard.GetGameText(id) + addAtTheStart);
        }
        else
        {
            label.UpdateText(addAtTheStart + LanguageWizard.GetGameText(id) + addAtTheEnd);
        }

        if (TextChanged != null)
        {
            TextChanged(this);
        }
    }

    void OnDisable()
    {
        LanguageWizard.LanguageChanged -= DrawText;
    }
}
