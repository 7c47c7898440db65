/*
 * Runs the overlay shown after the player dies. Enable turns it on, loosens the camera's
 * confinement and reframing, waits focusDelay, then tweens the vignette from 1 to focusPercent
 * over focusTime. When that tween ends the ghost appears and the buttons are revealed, either at
 * once or after a tutorial finishes. Which retry button appears depends on tutorial progress, the
 * lives left and LivesManager.AddLiveOption. Back and retry presses go through Disable, which
 * fades the screen out and then runs the chosen action.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using RensaVia;

public class DeathScreen : MonoBehaviour
{
    public VignetteEffect vignette;
    public float focusDelay;
    public float focusPercent;
    public AnimationCurve focusTimeCurve;
    public float focusTime;
    public float disableDelay;
    [Space]
    public GameObject ghost;
    public GameObject totalLivesInGhostTextRoot;
    public TextMeshProUGUI totalLivesTextInGhost;
    [Space]
    public Button backButton;
    public Button retryButton;
    public Button storeButton;
    [Space]
    public Button retryLiveButton;
    public TextMeshProUGUI totalLivesText;
    public Button retryAdButton;
    public Button retryCoinsButton;
    public TextMeshProUGUI addLivePriceText;

    /// <summary>
    /// Taken from the same GameObject in Awake. Disable makes it non-interactable and fades its
    /// alpha, so a second press cannot land during the fade.
    /// </summary>
    private CanvasGroup canvasGroup;

    private void Awake()
    {
        canvasGroup = GetComponent<CanvasGroup>();

        backButton.onClick.AddListener(OnBackButtonPress);
        storeButton.onClick.AddListener(OnStoreButtonPress);
        // All four retry buttons share one handler. Each lambda passes its own RetryButtonType for
        // the switch in OnRetryButtonPress to branch on.
        retryButton.onClick.AddListener(() => OnRetryButtonPress(RetryButtonType.Free));
        retryLiveButton.onClick.AddListener(() => OnRetryButtonPress(RetryButtonType.Live));
        retryAdButton.onClick.AddListener(() => OnRetryButtonPress(RetryButtonType.Ad));
        retryCoinsButton.onClick.AddListener(() => OnRetryButtonPress(RetryButtonType.Coins));
    }
    public void Enable()
    {
        gameObject.SetActive(true);

        CameraController.Instance.Confiner.m_ConfineScreenEdges = false;
        CameraController.Instance.Confiner.m_Damping = 4f;

        CameraController.Instance.FramingTransposer.m_YDamping = 1;
        CameraController.Instance.FramingTransposer.m_ScreenY = 0.655f;

        // Starts one above TotalLives. OnLeftLivesGhostCounterChange later writes TotalLives
        // itself, so with TotalLives 2 the counter steps from 3 to 2.
        totalLivesTextInGhost.text = (LivesManager.TotalLives + 1).ToString();

        // While the LiveOut tutorial can still trigger, lives are forced to 1 and the counter is
        // rewritten to read 2.
        if (TutorialManager.CanTrigger(TutorialKey.LiveOut))
        {
            LivesManager.TotalLives = 1;
            totalLivesTextInGhost.text = (LivesManager.TotalLives + 1).ToString();
        }

        // The ghost's life counter is shown only once the Death tutorial is finished.
        totalLivesInGhostTextRoot.SetActive(TutorialManager.Finished(TutorialKey.Death));

        // Waits focusDelay, then tweens from 1 to focusPercent over focusTime along
        // focusTimeCurve, writing each value into vignette.percent. The end callback moves on to
        // the ghost and the buttons.
        Tween.Delay(gameObject, "DeathScreenDelay", false, focusDelay, (tweenDelay) =>
        {
            Tween.Create(gameObject, "DeathEffect", false, 1, focusPercent, focusTime, focusTimeCurve, (tween) =>
            {
                vignette.percent = tween.Value;
            }, (tween) =>
            {
                OnVignetteEffectEnd();
            });
        });
    }

    private void OnVignetteEffectEnd()
    {
        ghost.SetActive(true);

        //Special key when playing first level
        if (LevelManager.Instance.LevelData.levelId == 1 && !LevelManager.Instance.LevelData.Complete)
        {
            // On level 1, before it is complete, only the free retry is shown. The early return
            // skips both tutorials and the back button.
            retryButton.gameObject.SetActive(true);
            return;
        }

        // When a tutorial Trigger returns true, EnableActionButtons is handed to it as a callback
        // instead of running now. Death is tried before LiveOut, and at most one of them starts
        // per call.
        if (TutorialManager.Trigger(TutorialKey.Death, null, EnableActionButtons))
            return;

        if (TutorialManager.Trigger(TutorialKey.LiveOut, null, EnableActionButtons))
            return;

        EnableActionButtons();
    }
    private void EnableActionButtons()
    {
        backButton.gameObject.SetActive(true);

        // During the LiveOut tutorial only the free retry appears beside the back button.
        if (TutorialManager.CanTrigger(TutorialKey.LiveOut))
        {
            retryButton.gameObject.SetActive(true);
            return;
        }

        // With no lives left and the OutOfLives tutorial not finished, only the back button is
        // shown.
        if (!TutorialManager.Finished(TutorialKey.OutOfLives) && !LivesManager.LivesAvailable)
            return;

        // With lives left, the live retry shows the remaining count. Otherwise AddLiveOption picks
        // the ad or the coin retry, and a value without a case here shows no retry button.
        if (LivesManager.LivesAvailable)
        {
            totalLivesText.text = LivesManager.TotalLives.ToString();
            retryLiveButton.gameObject.SetActive(true);
        }
        else
        {
            switch (LivesManager.AddLiveOption)
            {
                case AddLiveOption.Ad:
                    retryAdButton.gameObject.SetActive(true);
                    break;
                case AddLiveOption.Coins:

                    addLivePriceText.text = LivesManager.OneLivePrice.ToString();
                    retryCoinsButton.gameObject.SetActive(true);
                    break;
            }
        }
    }

    private void OnBackButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);
        Disable(() => LevelManager.Instance.GoMainMenu());
    }

    private void OnRetryButtonPress(RetryButtonType retryType)
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);
        switch (retryType)
        {
            // Free and Live both just restart. For Live the life was already taken by
            // LevelManager.FailLevel once the LiveOut tutorial is finished.
            case RetryButtonType.Free:
                Disable(() => LevelManager.Instance.RestartCurrentLevel());
                break;
            case RetryButtonType.Live:
                Disable(() => LevelManager.Instance.RestartCurrentLevel());
                break;
            case RetryButtonType.Ad:
                // The ad timer is reset before the fade. The extra life and the restart happen
                // only inside the callback passed to ShowVideoAd, which is called after the fade
                // completes.
                LivesManager.ResetLeftAvaliableAdTime();
                Disable(() => Hyper.Ads.ShowVideoAd(() =>
                {
                    LivesManager.TotalLives++;
                    LevelManager.Instance.RestartCurrentLevel();
                }));
                break;
            case RetryButtonType.Coins:
                // The coin price is deducted and the life added at once, before the fade starts.
                CurrencyManager.CoinCount -= LivesManager.OneLivePrice;
                LivesManager.TotalLives++;
                Disable(() => LevelManager.Instance.RestartCurrentLevel());
                break;
        }
    }
    private void OnStoreButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);
        // Opens the store on the IAP tab, with the Gacha and Lives tabs also passed. When the
        // callback runs with AddLiveOption set to Coins, it swaps the store button for the coin
        // retry and shows the current price.
        StoreManager.Open(StoreScreenType.IAP,
            () =>
            {
                if (LivesManager.AddLiveOption == AddLiveOption.Coins)
                {
                    storeButton.gameObject.SetActive(false);

                    addLivePriceText.text = LivesManager.OneLivePrice.ToString();
                    retryCoinsButton.gameObject.SetActive(true);
                }
            },
            new StoreScreenType[] { StoreScreenType.Gacha, StoreScreenType.Lives });
    }

    /// <summary>
    /// Replaces the plus-one value written in Enable with the actual TotalLives.
    /// </summary>
    public void OnLeftLivesGhostCounterChange()
    {
        totalLivesTextInGhost.text = LivesManager.TotalLives.ToString();
    }

    private void Disable(System.Action onComplete)
    {
        // Input is blocked first so nothing else can be pressed while fading. The vignette lerps
        // to 0 and the alpha tweens from 1 to 0, both over disableDelay. onComplete runs only when
        // the alpha tween ends.
        canvasGroup.interactable = false;
        VignetteEffect.Instance.LerpFromCurrent(0, disableDelay);
        Tween.Create(gameObject, "DeathScreenDisable", false, 1, 0, disableDelay, (tween) =>
        {
            canvasGroup.alpha = tween.Value;
        }, (tween) =>
        {
            onComplete.Invoke();
        });
    }
}
