/*
 * Store page that draws a random character and shows it on a preview model. Awake wires the
 * buttons and also listens to the store manager's exit end and to coin changes. While the
 * FreeGacha tutorial is triggered, Open hides the store's tab selector and close button and shows
 * the free unlock button. The first pull made before that tutorial is finished costs nothing, and
 * later pulls charge the unlock price. After each pull, retry is shown only if another pull is
 * both possible and affordable. When the store's exit ends, the "GachaTutorial" main-menu event is
 * ended.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using RensaVia.AudioManagement;

public class GachaStoreScreen : StoreScreen
{
    public Button unlockButton;
    public GameObject freeUnlockButton;
    public TextMeshProUGUI unlockButtonPriceText;

    public TextMeshProUGUI coinsCounterText;

    [Space]
    public Button closeButton;

    public Button retryButton;
    public TextMeshProUGUI retryButtonPriceText;

    [Space]
    public Transform unlockedCharacterModelObject;
    /// <summary>
    /// Filled in Awake from the preview model. UnlockRandomCharacter writes the drawn mesh and
    /// texture through these.
    /// </summary>
    private MeshFilter unlockedCharacterModelMeshFilter;
    private MeshRenderer unlockedCharacterModelMeshRenderer;

    [Space]
    public Button shareButton;
    public ShareScreenshootSettings screenshootShareSettings;

    public override void Awake() 
    {
        base.Awake();

        unlockButton.onClick.AddListener(OnUnlockButtonPress);
        retryButton.onClick.AddListener(OnRetryButtonPress);
        closeButton.onClick.AddListener(OnCloseButtonPress);

        shareButton.onClick.AddListener(OnShareButtonPress);

        unlockedCharacterModelMeshFilter = unlockedCharacterModelObject.GetComponent<MeshFilter>();
        unlockedCharacterModelMeshRenderer = unlockedCharacterModelObject.GetComponent<MeshRenderer>();

        // This listener is on the store manager's event, not on this screen's own animator.
        Controller.onExitAnimationEnd.AddListener(OnStoreExitEnd);
        CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);
    }
    
    private void Start()
    {
        // Sets the starting counter text. After that, OnCoinCountChange keeps it in step.
        OnCoinCountChange(CurrencyManager.CoinCount);
    }

    private void OnDestroy()
    {
        CurrencyManager.onCoinCountChange.RemoveListener(OnCoinCountChange);
    }

    public override void Open(System.Action onEnd = null)
    {
        base.Open(onEnd);

        // Leaves the player only the free unlock. OnCloseButtonPress turns the store close button
        // back on.
        if(TutorialManager.Triggered(TutorialKey.FreeGacha))
        {
            Controller.selector.gameObject.SetActive(false);
            Controller.closeButton.gameObject.SetActive(false);
            freeUnlockButton.SetActive(true);
        }

        gameObject.SetActive(true);
    }

    private void OnUnlockButtonPress()
    {
        // Returns before any charge, sound or animation when no character is left to unlock.
        if(CharactersDataAdministrator.HasUnlockeableCharacters == false)
        {
            return;
        }

        // Coins are checked only once the tutorial is finished. Example: with price 100 and 40
        // coins, a finished tutorial stops here, while an unfinished one still pulls for free.
        if(TutorialManager.Finished(TutorialKey.FreeGacha) && CurrencyManager.CoinCount < GachaManager.UnlockPrice)
        {
            return;
        }

        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.GachaStart);

        UnlockRandomCharacter();
        animator.SetTrigger("Activate");

        // Finished after the pull, so UnlockRandomCharacter still saw the tutorial unfinished and
        // charged nothing.
        TutorialManager.Finish(TutorialKey.FreeGacha);
    }

    private void OnRetryButtonPress()
    {
        // Only the coin check is made here. The unlockable-character check happens when
        // UnlockRandomCharacter decides whether to show this button.
        if(CurrencyManager.CoinCount < GachaManager.UnlockPrice)
        {
            return;
        }

        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.GachaStart);

        UnlockRandomCharacter();
        animator.SetTrigger("Activate");
    }

    public void UnlockRandomCharacter()
    {
        if(TutorialManager.Finished(TutorialKey.FreeGacha))
        {
            // The coin count is not checked again here, so callers must check it before calling.
            CurrencyManager.CoinCount -= GachaManager.UnlockPrice;
        }

        CharacterData drawnCharacter = CharacterSelectorManager.Instance.UnlockRandomCharacter();
        unlockedCharacterModelMeshFilter.mesh = drawnCharacter.mesh;
        unlockedCharacterModelMeshRenderer.material.mainTexture = drawnCharacter.texture;

        // Reset to the origin first, so the bounds are measured with no earlier offset.
        unlockedCharacterModelObject.transform.localPosition = Vector3.zero;
        Bounds meshBounds = unlockedCharacterModelMeshRenderer.bounds;
        // The three world heights are converted into the parent's local space, and only their y
        // parts are used.
        float yBoundsMaxPos = unlockedCharacterModelObject.parent.InverseTransformPoint(Vector3.up * meshBounds.max.y).y;
        float yBoundsCenterPos = unlockedCharacterModelObject.parent.InverseTransformPoint(Vector3.up * meshBounds.center.y).y;
        float yBoundsMinPos = unlockedCharacterModelObject.parent.InverseTransformPoint(Vector3.up * meshBounds.min.y).y;
        // Offset = -(max - center) + |min|. Example: local bounds from -1 to 3 with center 1 give
        // -(3 - 1) + 1 = -1, so the model moves down one unit.
        unlockedCharacterModelObject.transform.localPosition = Vector3.up * (-(yBoundsMaxPos - yBoundsCenterPos) + Mathf.Abs(yBoundsMinPos));

        // Uses the coin count left after this pull's charge.
        if(CharactersDataAdministrator.HasUnlockeableCharacters && CurrencyManager.CoinCount >= GachaManager.UnlockPrice)
        {
            retryButton.gameObject.SetActive(true);
        }
        else
        {
            retryButton.gameObject.SetActive(false);
        }
    }

    private void OnShareButtonPress()
    {
        screenshootShareSettings.TakeRectScreenshoot();
    }

    private void OnCloseButtonPress()
    {
        Controller.closeButton.gameObject.SetActive(true);
        freeUnlockButton.SetActive(false);
        animator.SetTrigger("Exit");
    }

    private void OnStoreExitEnd()
    {
        // Runs on the store's exit end. It hides the free button and tells the main menu the gacha
        // tutorial event is over.
        freeUnlockButton.gameObject.SetActive(false);

        MainMenuController.Instance.EndEvent("GachaTutorial");
    }

    private void OnCoinCountChange(int newCoinCount)
    {
        coinsCounterText.text = newCoinCount.ToString();
    }
}
