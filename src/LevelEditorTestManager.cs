/*
 * Lazily provides one shared test manager that carries the level and character data for the
 * current level, reusing one found in the scene or else creating a new object.
 */
using UnityEngine;

public class LevelEditorTestManager : MonoBehaviour
{
    public LevelData levelDataForCurrentLevel;
    public CharacterData characterDataForCurrentLevel;

    private static LevelEditorTestManager instance;

    public static LevelEditorTestManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<LevelEditorTestManager>();

                if(instance == null)
                {
                    instance = new GameObject("LevelEditorTestManager", typeof(LevelEditorTestManager)).GetComponent<LevelEditorTestManager>();
                    instance.gameObject.hideFlags = HideFlags.DontSaveInBuild;

                    // Only a newly created manager gets a default character, the first entry,
                    // which must exist; a manager found in the scene keeps its own.
                    instance.characterDataForCurrentLevel = CharactersDataAdministrator.CharactersData[0];
                }
            }

            return instance;
        }
    }
}
