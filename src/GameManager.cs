/*
 * Holds the level and character chosen for the next play session and carries them across scene
 * loads; LoadLevel stores both and then loads the Game scene, where they are read back through
 * Instance, which is found in the scene or created on first use.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public LevelData levelDataForCurrentLevel;
    public CharacterData characterDataForCurrentLevel;

    private static GameManager instance;
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<GameManager>();

                if (instance == null)
                {
                    instance = new GameObject("GameManager", typeof(GameManager)).GetComponent<GameManager>();
                }
            }

            return instance;
        }
    }

    private void Awake()
    {
        // Kept alive across scene loads so the stored level and character data survive.
        DontDestroyOnLoad(gameObject);
    }

    public void LoadLevel(LevelData levelData, CharacterData characterData)
    {
        levelDataForCurrentLevel = levelData;
        characterDataForCurrentLevel = characterData;

        SceneManager.LoadScene("Game");
    }
}
