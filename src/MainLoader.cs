/*
 * Wipes all saved preferences on the first launch that lacks the marker key, then sets that key so
 * the wipe runs only once. It then sends the player to the main menu if the tutorial is done, or
 * sets up the tutorial level with the first character and loads the tutorial scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainLoader : MonoBehaviour
{
    private const string BuildDate = "Build 04.11.19";

    private void Awake()
    {
        if (!ExtendedPlayerPrefs.GetBool(BuildDate))
        {
            PlayerPrefs.DeleteAll();
            ExtendedPlayerPrefs.SetBool(BuildDate, true);
        }

        if (LevelTutorialManager.TutorialDone)
        {
            SceneManager.LoadScene((int)SceneIndexs.MainMenu);
        }
        else
        {
            GameManager.Instance.levelDataForCurrentLevel = LevelsAdministrator.TutorialLevel;
            GameManager.Instance.characterDataForCurrentLevel = CharactersDataAdministrator.CharactersData[0];
            SceneManager.LoadScene((int)SceneIndexs.LevelTutorial);
        }
    }
}
