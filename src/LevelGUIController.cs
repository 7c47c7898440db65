/*
 * Level HUD singleton. In Awake it subscribes to LevelManager events for coins, jigsaw state,
 * progress, failure and completion, and to the character's flip end for the phone hint. Start
 * fades the vignette in and triggers the LevelPlayed tutorial, which marks itself finished through
 * its callback.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LevelGUIController : Singleton<LevelGUIController>
{
    public RectTransform coinIcon;
    public TextMeshProUGUI coinCounterText;
    public GameObject jigsawIcon;
    public Slider progressBar;

    public DeathScreen deathScreen;
    public GameObject levelCompleteScreen;
    [CustomHeader("Tutorial")] public int tapsForHidePhone; private int currentTaps; public Animator phoneTapAnimator;

    public override void Awake()
    {
        base.Awake();

        LevelManager.Instance.onLevelFail.AddListener(OnLevelFail);
        LevelManager.Instance.onLevelComplete.AddListener(OnLevelComplete);
        LevelManager.Instance.onLevelProgressChange.AddListener(OnLevelProgressChange);
        LevelManager.Instance.onJigsawStateChangeOnUI.AddListener(OnJigsawStateChangeOnUI);
        LevelManager.Instance.onCoinCountChangeOnUI.AddListener(OnCoinCountChangeOnUI);
        CharacterBase.Character.onFlipEnd.AddListener(OnCharacterFlipEnd);
    }

    private void Start()
    {
        // The vignette opens from fully closed to fully open over the death screen's disable
        // delay.
        VignetteEffect.Instance.Lerp(0, 1, deathScreen.disableDelay);
        TutorialManager.Trigger(TutorialKey.LevelPlayed, () => TutorialManager.Finish(TutorialKey.LevelPlayed), null);
    }

    void OnCountDownEnd()
    {
        LevelManager.Instance.StartGame();
    }

    void OnCoinCountChangeOnUI(int newCount)
    {
        coinCounterText.text = newCount.ToString();
    }

    void OnLevelComplete()
    {
        levelCompleteScreen.SetActive(true);
    }

    void OnJigsawStateChangeOnUI(bool state)
    {
        jigsawIcon.SetActive(state);
    }

    void OnLevelProgressChange(float progress)
    {
        // Eases the bar over 0.1 seconds from the value currently shown to the new progress.
        Tween.Create(this.gameObject, "ProgressBar", false, progressBar.value, progress, 0.1f, (tween) => {progressBar.value = tween.Value;});
    }

    void OnLevelFail()
    {
        deathScreen.Enable();
    }

    void OnCharacterFlipEnd()
    {
        // Only flips made while the phone hint is visible are counted.
        if (!phoneTapAnimator.gameObject.activeSelf) { return; }

        currentTaps++;
        // With tapsForHidePhone set to 3, the third flip plays the hint's exit animation.
        if (currentTaps >= tapsForHidePhone) phoneTapAnimator.SetTrigger("Exit");
    }
}
