/*
 * Pause overlay: pausing sets the global time scale to zero and shows the screen, resume restores
 * it and hides the screen, and back restores it before going to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
    using RensaVia.AudioManagement;

    public class PauseManager : MonoBehaviour
{
    public Button pauseButton;
    public Button resumeButton;
    public Button backButton;

    public GameObject pauseScreen;


    private void Awake()
    {
        pauseButton.onClick.AddListener(OnPauseButtonPress);
        resumeButton.onClick.AddListener(OnResumeButtonPress);
        backButton.onClick.AddListener(OnBackButtonPress);
    }

    private void Start()
    {
        
    }

    private void OnPauseButtonPress()
    {
            Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

            Time.timeScale = 0;
        pauseScreen.SetActive(true);
    }

    private void OnResumeButtonPress()
    {
            Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

            Time.timeScale = 1;
        pauseScreen.SetActive(false);
    }

    private void OnBackButtonPress()
    {
            Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

            // Time scale is global and outlives the scene, so it is reset before leaving or the
            // menu would stay frozen.
            Time.timeScale = 1;
        LevelManager.Instance.GoMainMenu();
    }
}
