/*
 * Runs the tutorial level. It counts finished flips to hide the tap hint and flies picked-up coins
 * to the UI counter before adding them. On completion it saves the done flags and returns to the
 * main menu after a short fade. Listeners are registered in Awake, and Start sets the coin count
 * to zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class LevelTutorialManager : Singleton<LevelTutorialManager>
{
    public const string TutorialDoneKey = "TutorialDone";
    public const string TutorialJustDoneKey = "TutorialJustDone";

    [CustomHeader("Taps")]
    public int tapsForHideUI;
    int currentTaps;
    public Animator phoneTapAnimator;
    public Animator mudPhoneTapAnimator;

    [CustomHeader("Coins")]
    public Animator coinsCounterAnimator;
    public TextMeshProUGUI coinsCounterText;
    public Transform coinUIIcon;
    bool coinsCounterShowed;

    public static bool TutorialDone
    {
        get { return ExtendedPlayerPrefs.GetBool(TutorialDoneKey); }
        set
        {
            ExtendedPlayerPrefs.SetBool(TutorialDoneKey, value);
            // Only a true value also marks the tutorial as just done; false leaves that flag
            // unchanged.
            if (value) TutorialJustDone = value;
        }
    }

    public static bool TutorialJustDone
    {
        get { return ExtendedPlayerPrefs.GetBool(TutorialJustDoneKey); }
        set { ExtendedPlayerPrefs.SetBool(TutorialJustDoneKey, value); }
    }

    public override void Awake()
    {
        base.Awake();
        LevelManager.Instance.onLevelComplete.AddListener(OnLevelComplete);

        CharacterBase.Character.onFlipEnd.AddListener(OnFlipEnd);

        CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);
    }

    private void Start()
    {
        CurrencyManager.CoinCount = 0;
        OnCoinCountChange(CurrencyManager.CoinCount);
    }

    private void OnDestroy()
    {
        CurrencyManager.onCoinCountChange.RemoveListener(OnCoinCountChange);
    }

    void OnLevelComplete()
    {
        TutorialDone = true;

        VignetteEffect.Instance.LerpFromCurrent(0.0f, 0.7f);
        // While the vignette fades toward 0, a 1-second delay runs, and then level music stops and
        // the main menu loads.
        Tween.Delay(gameObject, "TutorialComplete", false, 1.0f, (tween) =>
        {
            MusicManager.Instance.StopLevelMusic();
            SceneManager.LoadScene("MainMenu");
        });
    }

    void OnFlipEnd()
    {
        currentTaps++;
        // Once the count reaches tapsForHideUI, every later flip sets the Exit trigger again.
        if (currentTaps >= tapsForHideUI)
        {
            phoneTapAnimator.SetTrigger("Exit");
        }
    }

    public void OnCoinCountChange(int newCoinCount)
    {
        coinsCounterText.text = newCoinCount.ToString();
    }

    public void PickupCoin(Transform coin)
    {
        // The counter's enter animation plays only on the first pickup.
        if (!coinsCounterShowed)
        {
            coinsCounterShowed = true;
            coinsCounterAnimator.SetTrigger("Enter");
        }

        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CoinPickup);
        // The coin flies to coinUIIcon, tilted 70 degrees about X and at half its scale. AddCoin
        // is passed as the callback, so the count rises through it rather than at the moment of
        // pickup.
        TransformLerper.MoveToCanvas(coin, coinUIIcon, Quaternion.Euler(70, 0, 0), coin.localScale / 2, AddCoin);
    }

    public void InstantiateCoin(Vector3 position)
    {
        GameObject coin = Instantiate(LevelManager.Instance.coinPrefab, position, Quaternion.identity);
        PickupCoin(coin.transform);
    }

    void AddCoin()
    {
        CurrencyManager.CoinCount++;
    }
}
