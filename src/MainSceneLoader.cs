/*
 * On Awake, sends the game to the main menu once the tutorial is done, and otherwise sets up and
 * loads the tutorial scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainSceneLoader : MonoBehaviour
{
    private void Awake()
    {
        if (LevelTutorialManager.TutorialDone == true)
        {
            SceneManager.LoadScene((int)SceneIndexs.MainMenu);
        }
        else
        {
            GameManager.Instance.levelDataForCurrentLevel = LevelsAdministrator.TutorialLevel;
            // Index 0 picks the first character entry for the tutorial.
            GameManager.Instance.characterDataForCurrentLevel = CharactersDataAdministrator.CharactersData[0];
            
            SceneManager.LoadScene((int)SceneIndexs.LevelTutorial);
        }
    }
}
