/*
 * A TextMeshPro label that loads its text from LanguageWizard by m_key when it wakes, and while
 * enabled reloads it with the current font and material index on each language change.
 * MaterialSubscription(false) removes the handler and blocks later subscriptions, while true only
 * takes effect at the next OnEnable.
 */
using TMPro;
using UnityEngine;

public class HyperTextMeshPro : TextMeshProUGUI
{
    [SerializeField] public string m_key = string.Empty;
    [SerializeField] private bool show = true;

    /// <summary>
    /// Guards subscribe, unsubscribe and refresh alike, so clearing it stops language updates.
    /// </summary>
    private bool requiredSubcription = true;

    protected override void Awake()
    {
        base.Awake();

        text = LanguageWizard.GetGameText(m_key);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        
        if (requiredSubcription)
            LanguageWizard.LanguageChanged += OnLanguageChange;
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        if (requiredSubcription)
            LanguageWizard.LanguageChanged -= OnLanguageChange;
    }

    protected void OnLanguageChange()
    {
        if (requiredSubcription)
            this.UpdateText(LanguageWizard.GetGameText(m_key), LanguageWizard.CurrentMaterialIndex);
    }

    public void SetTextWithMaterialIndex(string text, ushort index)
    {
        this.UpdateText(text, index);
    }

    public void MaterialSubscription(bool status)
    {
        if (!status)
            LanguageWizard.LanguageChanged -= OnLanguageChange;
        requiredSubcription = status;
    }
}
