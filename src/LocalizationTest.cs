/*
 * Gives UI events methods to call that switch LanguageWizard's language or its material index.
 */
using UnityEngine;

public class LocalizationTest : MonoBehaviour {

    public void ChangeMaterialIndex(int index)   
    {
        // The cast keeps only the low 16 bits, so -1 becomes 65535.
        LanguageWizard.CurrentMaterialIndex = (ushort)index;
    }

    public void ChangeToRussian()
    {
        LanguageWizard.SetLanguage(SystemLanguage.Russian);
    }

    public void ChangeToJapanese()
    {
        LanguageWizard.SetLanguage(SystemLanguage.Japanese);
    }

    public void ChangeToSpanish()
    {
        LanguageWizard.SetLanguage(SystemLanguage.Spanish);
    }

    public void ChangeToEnglish()
    {
        LanguageWizard.SetLanguage(SystemLanguage.English);
    }

    void GetCurrentLanguage()
    {
        SystemLanguage language = LanguageWizard.currentLanguage;
    }



}
