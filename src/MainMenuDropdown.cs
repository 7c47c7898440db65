/*
 * Main-menu dropdown that opens store pages. The menu button plays a click sound and shows the
 * panel, with the lives button enabled only after the FreeLivesClaim tutorial is finished. The
 * close button plays the Exit animation, and OnCloseAnimationEnd hides the panel afterwards. Each
 * store button plays a click sound and opens StoreManager on its page, passing a list of pages to
 * leave out.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.AudioManagement;
using System.Collections.Generic;

public class MainMenuDropdown : MonoBehaviour 
{
    public GameObject menu;
    private Animator animator; 

    [Space]
    public Button menuButton;
    public Button closeButton;

    [Space]
    public Button gachaButton;
    public Button livesButton;
    public Button iapButton;
    public Button settingsButton;

    /// <summary>
    /// Rebuilt by CheckForExcludedScreens before use, then copied into an array for
    /// StoreManager.Open.
    /// </summary>
    private List<StoreScreenType> excludedScreens = new List<StoreScreenType>();
    
    private void Awake() 
    {
        animator = menu.GetComponent<Animator>();

        menuButton.onClick.AddListener(OnMenuButtonPress);
        closeButton.onClick.AddListener(OnCloseButtonPress);

        gachaButton.onClick.AddListener(OnGachaButtonPress);
        livesButton.onClick.AddListener(OnLivesButtonPress);
        iapButton.onClick.AddListener(OnIAPButtonPress);
    }

    private void OnMenuButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
        CheckForExcludedScreens();

        livesButton.interactable = TutorialManager.Finished(TutorialKey.FreeLivesClaim);

        menu.SetActive(true);
    }

    private void OnCloseButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.CloseButtonPress);
        
        animator.SetTrigger("Exit");
    }

    /// <summary>
    /// Nothing in this class calls it, so the panel stays active after the Exit trigger until an
    /// outside caller runs it.
    /// </summary>
    public void OnCloseAnimationEnd()
    {
        menu.SetActive(false);
    }

    private void CheckForExcludedScreens()
    {
        excludedScreens.Clear();

        // Example: before OutOfLives is finished the list is [Lives, IAP], and after it the list
        // is [IAP]. IAP is added every time.
        if (TutorialManager.Finished(TutorialKey.OutOfLives) == false)
        {
            excludedScreens.Add(StoreScreenType.Lives);
        }
        
        excludedScreens.Add(StoreScreenType.IAP);
    }
    
    private void OnGachaButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
        CheckForExcludedScreens();

        StoreManager.Open(StoreScreenType.Gacha, excludedScreens.ToArray());
    }
    
    private void OnLivesButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        // Builds its own list holding only IAP, so the Lives page stays included whatever the
        // OutOfLives state is.
        StoreManager.Open(StoreScreenType.Lives, new StoreScreenType[] { StoreScreenType.IAP });
    }

    private void OnIAPButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
        CheckForExcludedScreens();

        StoreManager.Open(StoreScreenType.IAP, excludedScreens.ToArray());
    }
}
