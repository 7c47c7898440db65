/*
 * Runs a pay-to-roll character unlock screen. The menu button opens it, and the unlock and retry
 * buttons take unlockPrice coins and ask CharacterSelectorManager for a random character, whose
 * mesh and texture are shown on a model fitted to its bounds. While the FreeGacha tutorial is
 * unfinished the first roll is free, and that roll finishes the tutorial. Coin changes arrive
 * through CurrencyManager's event and set the button's ready state. Closing plays Exit, and its
 * end event, relayed by GachaScreenAnimatorEvents, hides the screen and ends the tutorial menu
 * event.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GachaManagerOld : Singleton<GachaManagerOld>
{
    public GameObject screen;
    GachaScreenAnimatorEvents screenAnimatorEvents;
    Animator screenAnimator;

    public int unlockPrice;
    public Button gachaButton;
    Animator gachaButtonAnimator;

    public GameObject gachaButtonPrice;

    public TextMeshProUGUI coinCounterText;
    public Button closeButton;

    public Button unlockButton;
    public GameObject freeUnlockButton;
    public Button retryButton;

    public Transform unlockedCharacterModelObject;
    MeshFilter modelMeshFilter;
    MeshRenderer modelMeshRenderer;

    public Button shareButton;
    public ShareScreenshootSettings screenshootShareSettings;

    /// <summary>
    /// True if any character is still locked, not unlocked by default and not marked unlockable
    /// from a mountain; false for an empty list.
    /// </summary>
    public static bool Avaliable
    {
        get
        {
            foreach (CharacterData data in CharactersDataAdministrator.CharactersData)
            {
                if(data.defaultUnlocked == false && data.Lock == true && data.unlockeableFromMountain == false)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Static shortcut that reads the singleton, so it needs a live instance.
    /// </summary>
    public static int UnlockPrice
    {
        get
        {
            return Instance.unlockPrice;
        }
    }

    public override void Awake()
    {
        base.Awake();
        screenAnimatorEvents = screen.GetComponent<GachaScreenAnimatorEvents>();
        screenAnimator = screen.GetComponent<Animator>();
        gachaButtonAnimator = gachaButton.GetComponentInParent<Animator>();
        // The screen hides only when the Exit animation reports its end, not when the close button
        // is pressed.
        screenAnimatorEvents.onCloseAnimationEnd.AddListener(OnCloseAnimationEnd);
        AddGachaTutorialMainMenuEvent();

        gachaButton.onClick.AddListener(OpenScreen);
        closeButton.onClick.AddListener(CloseScreen);
        unlockButton.onClick.AddListener(OnUnlockButtonPress);
        retryButton.onClick.AddListener(OnRetryButtonPressed);

        shareButton.onClick.AddListener(OnShareButtonPress);

        modelMeshFilter = unlockedCharacterModelObject.GetComponent<MeshFilter>();
        modelMeshRenderer = unlockedCharacterModelObject.GetComponent<MeshRenderer>();

        // Static event, hence the matching removal in OnDestroy so no calls reach this object
        // after it is gone.
        CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);
    }

    void Start()
    {
        // Before the free-roll tutorial is done the button stays hidden; OnUnlockButtonPress shows
        // it again during that tutorial.
        if(TutorialManager.Finished(TutorialKey.FreeGacha))
        {
            gachaButton.gameObject.SetActive(Avaliable);
        }
        else
        {
            gachaButton.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        CurrencyManager.onCoinCountChange.RemoveListener(OnCoinCountChange);
    }

    void AddGachaTutorialMainMenuEvent()
    {
        // Queues the tutorial only when the current level data is level 1 and the tutorial can
        // still trigger; OnCloseAnimationEnd ends it by the same key.
        if(GameManager.Instance.levelDataForCurrentLevel != null && GameManager.Instance.levelDataForCurrentLevel.levelId == 1)
        {
            if(TutorialManager.CanTrigger(TutorialKey.FreeGacha))
            {
                MainMenuController.Instance.AddEvent("GachaTutorial", new MainMenuEvent(0, () =>
                {
                    TutorialManager.Trigger(TutorialKey.FreeGacha, null, null);
                }));
            }
        }
    }

    public void OpenScreen()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);

        // During the tutorial the close button is hidden and the free unlock button shown; the
        // close button comes back after Finish in OnUnlockButtonPress.
        if (TutorialManager.Triggered(TutorialKey.FreeGacha))
        {
            this.closeButton.gameObject.SetActive(false);
            this.freeUnlockButton.SetActive(true);
        }

        screen.SetActive(true);
    }

    public void CloseScreen()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CloseButtonPress);

        screenAnimator.SetTrigger("Exit");
    }

    void OnCloseAnimationEnd()
    {
        this.screen.SetActive(false);
        this.freeUnlockButton.gameObject.SetActive(false);

        MainMenuController.Instance.EndEvent("GachaTutorial");
    }

    void OnCoinCountChange(int newCointCount)
    {
        coinCounterText.text = newCointCount.ToString();
        // Ready only when coins cover the price; with price 100, 100 coins is ready and 99 is not.
        gachaButtonAnimator.SetBool("Ready", newCointCount >= this.unlockPrice);
        gachaButtonPrice.SetActive(newCointCount >= this.unlockPrice);
    }

    void OnUnlockButtonPress()
    {
        // The coin check below runs only once the tutorial is finished; during it the roll skips
        // the check.
        bool gachaTutorialNotFinished = (TutorialManager.Finished(TutorialKey.FreeGacha) == false);

        if (gachaTutorialNotFinished == false)
        {
            if (CurrencyManager.CoinCount < unlockPrice)
                return;
        }
        else
        {
            this.gachaButton.gameObject.SetActive(true);
            FunnelManager.TrySendEvent("Free Character Claim Tap");
        }

        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.GachaStart);

        UnlockRandomCharacter();
        screenAnimator.SetTrigger("Activate");

        // If Finish reports true, the close button hidden by OpenScreen is shown again.
        if(TutorialManager.Finish(TutorialKey.FreeGacha))
        {
            this.closeButton.gameObject.SetActive(true);
        }
    }

    void OnRetryButtonPressed()
    {
        if (CurrencyManager.CoinCount < unlockPrice)
            return;

        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.GachaStart);

        UnlockRandomCharacter();
        screenAnimator.SetTrigger("Retry");
    }

    public void UnlockRandomCharacter()
    {
        // Finish is called only after this method returns, so the tutorial roll is charged
        // nothing.
        if(TutorialManager.Finished(TutorialKey.FreeGacha))
        {
            CurrencyManager.CoinCount -= unlockPrice;
        }

        CharacterData data = CharacterSelectorManager.Instance.UnlockRandomCharacter();

        this.modelMeshFilter.mesh = data.mesh;
        this.modelMeshRenderer.material.mainTexture = data.texture;
        // Reset first so the bounds measured below do not include the previous character's offset.
        this.unlockedCharacterModelObject.transform.localPosition = Vector3.zero;
        // World-space bound heights are mapped into the parent's local space, keeping only y.
        float modelMaxPoint = this.unlockedCharacterModelObject.parent.InverseTransformPoint(Vector3.up * this.modelMeshRenderer.bounds.max.y).y;
        float modelCenter = this.unlockedCharacterModelObject.parent.InverseTransformPoint(Vector3.up * this.modelMeshRenderer.bounds.center.y).y;
        float modelMinPoint = this.unlockedCharacterModelObject.parent.InverseTransformPoint(Vector3.up * this.modelMeshRenderer.bounds.min.y).y;

        // Offset is -(max - center) + |min|; e.g. local max 2, center 1 and min 0 give -1.
        this.unlockedCharacterModelObject.transform.localPosition = Vector3.up * (-(modelMaxPoint - modelCenter) + Mathf.Abs(modelMinPoint));

        // Rechecked after the unlock, so taking the last available character hides the main
        // button, and the retry button too.
        if (Avaliable == false)
        { 
            this.gachaButton.gameObject.SetActive(false);
        }

        if(Avaliable == false || CurrencyManager.CoinCount < unlockPrice)
        {
            this.retryButton.gameObject.SetActive(false);
        }
    }

    void OnShareButtonPress()
    {
        screenshootShareSettings.TakeRectScreenshoot();
    }
}

/// <summary>
/// Sits on the screen object and forwards OnCloseAnimationEnd to the public event that
/// GachaManagerOld subscribes to in Awake.
/// </summary>
public class GachaScreenAnimatorEvents : MonoBehaviour
{
    [HideInInspector]
    public UnityEngine.Events.UnityEvent onCloseAnimationEnd = new UnityEngine.Events.UnityEvent();

    void OnCloseAnimationEnd()
    {
        onCloseAnimationEnd.Invoke();
    }
}
