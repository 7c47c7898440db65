/*
 * Runs the end-of-level score sequence. It shows the coins earned and builds one apple widget for
 * each apple the run tracked. The apples then drop one at a time, and the end event of each drop
 * calls back into the step that drops the next one. After every apple has dropped, it plays the
 * gold apple animation and then the jigsaw one, each only if it was earned. Finally it shows the
 * action buttons, possibly after the level-complete tutorial. Button presses play a click and hand
 * control to LevelManager.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.AudioManagement;
using TMPro;

public class LevelCompleteScreen : MonoBehaviour
{
    public Button retryButton;
    public Button continueButton;
    public TextMeshProUGUI currentCoinCountText;
    public AppleGUIElement defaultApple;

    /// <summary>
    /// One widget per temporal apple: slot 0 is the template already in the scene, and the other
    /// slots hold clones of it.
    /// </summary>
    AppleGUIElement[] apples;
    /// <summary>
    /// Cycles 0, 1, 2 to pick which of the three scoreboard sounds the next drop plays.
    /// </summary>
    int appleDropSoundIndex;
    /// <summary>
    /// Index of the next apple to drop; when it reaches apples.Length, the apple phase is over.
    /// </summary>
    int currentEnabledAppleIndex;

    Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();

        retryButton.onClick.AddListener(OnRetryButtonPress);
        continueButton.onClick.AddListener(OnContinueButtonPress);
    }

    private void Start()
    {
        currentCoinCountText.text = string.Format("+{0}", LevelManager.Instance.currentCoinCount);
        
        TemporalAppleData[] temporalApples = ApplesManager.Instance.TemporalApplesData;
        apples = new AppleGUIElement[temporalApples.Length];

        apples[0] = defaultApple;
        Transform parent = defaultApple.transform.parent;
        // Each pass clones the widget for the next slot before initializing the current one, so
        // slot i+1 already exists when the loop reaches it; the clones share the template's
        // parent.
        for (int i = 0; i < temporalApples.Length; i++)
        {
            if (i + 1 < temporalApples.Length)
            {
                apples[i + 1] = Instantiate(defaultApple, parent);
            }

            apples[i].Initialize(temporalApples[i]);
            // Chains the drops: when this apple's drop animation ends, the next apple starts
            // dropping.
            apples[i].onDropAnimationEnd.AddListener(EnableNextApple);
        }

        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.LevelCompleteScreenOpen);
    }

    private void OnRetryButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
        
        LevelManager.Instance.RestartCurrentLevel();
    }

    private void OnContinueButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        LevelManager.Instance.GoMainMenu();
    }

    /// <summary>
    /// Starts the drop chain with the first apple once the screen has finished appearing.
    /// </summary>
    public void OnAppearAnimationEnd()
    {
        EnableNextApple();
    }

    public void OnGoldDropAnimationEnd()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.GoldenAppleScoreBoard);

        if (LevelManager.Instance.LevelData.JigsawTake)
        {
            StartPuzlePieceDropAnimation();
        }

        else
        {
            AnimationsEnd();
        }
    }

    public void OnJigsawDropAnimationEnd()
    {
        AnimationsEnd();
    }

    void EnableActionButtons()
    {
        // The retry button stays hidden right after level 1 is completed for the first time.
        // Completed is only true from that false-to-true change until LevelData.Initialize clears
        // it.
        if (LevelManager.Instance.LevelData.levelId == 1 && LevelManager.Instance.LevelData.Completed) {}
        else
            retryButton.gameObject.SetActive(true);

        continueButton.gameObject.SetActive(true);
    }

    void StartGoldDropAnimation()
    {
        animator.SetTrigger("Gold");
    }

    void StartPuzlePieceDropAnimation()
    {
        animator.SetTrigger("Jigsaw");
    }

    void AnimationsEnd()
    {
        // When the tutorial takes over, it receives EnableActionButtons as a callback, so the
        // buttons appear after the tutorial instead of now.
        if (TutorialManager.Trigger(TutorialKey.LevelComplete, null, EnableActionButtons)) { return; }

        EnableActionButtons();
    }

    void EnableNextApple()
    {
        if (currentEnabledAppleIndex == apples.Length)
        {
            if (LevelManager.Instance.LevelData.GoldAppleObtain)
            {
                StartGoldDropAnimation();
            }

            else if (LevelManager.Instance.LevelData.JigsawTake)
            {
                StartPuzlePieceDropAnimation();
            }

            else
            {
                AnimationsEnd();
            }

            return;
        }

        apples[currentEnabledAppleIndex].Drop();
        currentEnabledAppleIndex++;

        // Example: with five apples, the drops play sounds 1, 2, 3, 1, 2.
        ACollectionType sound = ACollectionType.AppleCountScoreBoard1;

        if (appleDropSoundIndex == 1)
            sound = ACollectionType.AppleCountScoreBoard2;

        else if (appleDropSoundIndex == 2)
            sound = ACollectionType.AppleCountScoreBoard3;
    
        Hyper.AudioManager.PlaySoundFromCollection(sound);

        appleDropSoundIndex++;

        if (appleDropSoundIndex == 3)
            appleDropSoundIndex = 0;
    }
}
