/*
 * Shows the level-confirm panel for a mountain and cycles through its unlocked levels with
 * wraparound. It keeps LevelSelectorManager's current level in step with the choice. For the
 * chosen level it displays the level id, apple counts, gold-apple and jigsaw state. The gacha
 * button and the lives text follow coin and lives change events. Play either starts the level with
 * the current character or opens the lives store when no lives remain.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using RensaVia.AudioManagement;

public class LevelSelectorConfirmScreen : Singleton<LevelSelectorConfirmScreen>
{
    [CustomHeader("Interaction Buttons")]
    public Button closeButton;
    public Button playButton;
    public Button previousLevelButton;
    public Button nextLevelButton;

    [CustomHeader("Level")]
    public TextMeshProUGUI levelNameText;
    private LevelSelectorElement[] unlockedLevels;
    private LevelSelectorElement currentLevel;

    [CustomHeader("Apple")]
    public Image appleCounterIcon;
    public Sprite normalAppleSprite;
    public Sprite goldAppleSprite;
    public TextMeshProUGUI appleCounterText;

    [CustomHeader("Jigsaw")]
    public Image jigsawImage;
    public Sprite jigsawOnSprite;
    public Sprite jigsawOffSprite;

    [CustomHeader("Lives")]
    public GameObject livesCounter;
    public TextMeshProUGUI totalLivesText;

    [CustomHeader("Gacha")]
    public Button gachaButton;
    public TextMeshProUGUI gachaPriceText;

    private Animator animator;

    public override void Awake()
    {
        base.Awake();

        animator = GetComponent<Animator>();

        //Established button funcionality
        previousLevelButton.onClick.AddListener(OnPreviousLevelButtonPress);
        nextLevelButton.onClick.AddListener(OnNextLevelButtonPress);

        CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);

        closeButton.onClick.AddListener(OnCloseButtonPress);

        playButton.onClick.AddListener(OnPlayButtonPress);

        gachaButton.onClick.AddListener(OnGachaButtonPress);

        LivesManager.onTotalLivesChange.AddListener(OnTotalLivesChange);
    }

    private void Start()
    {
        // The lives counter is hidden right after the level tutorial or while the LiveOut tutorial
        // is unfinished.
        if (LevelTutorialManager.TutorialJustDone || !TutorialManager.Finished(TutorialKey.LiveOut)) livesCounter.SetActive(false);

        gachaPriceText.text = GachaManager.Instance.unlockPrice.ToString();

        OnTotalLivesChange(LivesManager.TotalLives);
    }

    private void OnDestroy()
    {
        LivesManager.onTotalLivesChange.RemoveListener(OnTotalLivesChange);
        CurrencyManager.onCoinCountChange.RemoveListener(OnCoinCountChange);
    }

    public void Open(LevelSelectorMountain mountain)
    {
        //Get last level selected
        unlockedLevels = mountain.levelElements.Where(level => !level.levelData.Lock).ToArray();

        currentLevel = LevelSelectorManager.Instance.currentLevel;

        // An offset of 0 only refreshes the display. If the stored level is not in the array,
        // IndexOf gives −1, which wraps to the last unlocked level.
        ChangeLevelSelection(0);

        // Arrows are shown only when there is more than one level to cycle through.
        previousLevelButton.gameObject.SetActive(unlockedLevels.Length > 1);
        nextLevelButton.gameObject.SetActive(unlockedLevels.Length > 1);

        // Before the FreeGacha tutorial is finished, the button state is left as it is.
        if(TutorialManager.Finished(TutorialKey.FreeGacha))
            gachaButton.gameObject.SetActive(CurrencyManager.CoinCount >= GachaManager.Instance.unlockPrice);

        gameObject.SetActive(true);
    }

    private void OnCloseButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.CloseButtonPress);

        animator.SetTrigger("Exit");
    }

    private void OnCloseAnimationEnd()
    {
        gameObject.SetActive(false);
    }

    private void OnPreviousLevelButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        ChangeLevelSelection(-1);
    }

    private void OnNextLevelButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        ChangeLevelSelection(1);
    }

    public void ChangeLevelSelection(int selectionDirection)
    {
        // Index wraps at both ends, e.g. with 3 levels, next from index 2 goes to 0 and previous
        // from 0 goes to 2.
        int currentLevelIndex = System.Array.IndexOf(unlockedLevels, currentLevel);

        currentLevelIndex += selectionDirection;

        if (currentLevelIndex < 0)
        {
            currentLevelIndex = unlockedLevels.Length - 1;
        }
        else if (currentLevelIndex > unlockedLevels.Length - 1)
        {
            currentLevelIndex = 0;
        }

        currentLevel = unlockedLevels[currentLevelIndex];

        // Written back so the selection is kept for the next Open.
        LevelSelectorManager.Instance.currentLevel = currentLevel;

        //Set new name level
        levelNameText.text = (currentLevel.levelData.levelId).ToString();

        //Set new Apple selection status
        appleCounterIcon.sprite = currentLevel.levelData.GoldAppleObtain ? goldAppleSprite : normalAppleSprite;
        // D2 pads to two digits, e.g. 5 of 12 apples shows "05/12".
        appleCounterText.text = string.Format("{0:D2}/{1:D2}", currentLevel.levelData.CurrentAppleCount, currentLevel.levelData.MaxAppleCount);

        //Set new Jigsaw selection status
        jigsawImage.sprite = currentLevel.levelData.JigsawTake ? jigsawOnSprite : jigsawOffSprite;
    }

    private void OnPlayButtonPress()
    {
        // The lives check applies only after the LiveOut tutorial and not right after the level
        // tutorial; otherwise the store opens and no level loads.
        if(TutorialManager.Finished(TutorialKey.LiveOut) && !LevelTutorialManager.TutorialJustDone && !LivesManager.LivesAvailable)
        {
            StoreManager.Open(StoreScreenType.Lives,StoreScreenType.IAP);

            return;
        }

        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.PlayButtonPress);

        GameManager.Instance.LoadLevel(currentLevel.levelData, CharacterSelectorManager.Instance.CurrentCharacter.characterData);
    }

    public void SetConfirmButtonActiveState(bool state)
    {
        playButton.gameObject.SetActive(state);
    }

    private void OnGachaButtonPress()
    {
        GachaManager.Instance.OpenScreen();
    }

    private void OnCoinCountChange(int newCoinCount)
    {
        // Same rule as in Open, but applied without the FreeGacha tutorial check.
        gachaButton.gameObject.SetActive(newCoinCount >= GachaManager.Instance.unlockPrice);
    }

    private void OnTotalLivesChange(int leftLives)
    {
        totalLivesText.text = leftLives.ToString();
    }
}
