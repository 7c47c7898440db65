/*
 * Settings panel that opens with its toggles synced from saved state and closes through an exit
 * animation. Music and sound-effect mute flags live in saved preferences; writing either property
 * saves it and applies the matching track volume at once, and Start applies both saved levels on
 * load. Toggles show on as not muted, so their values are inverted when read and written.
 */
using UnityEngine;
using UnityEngine.UI;

using RensaVia.AudioManagement;

public class SettingsController : MonoBehaviour
{
    public const string MusicMuteStateKey = "MusicMute";
    public const string SFXMuteStateKey = "SFXMute";

    public Animator screenAnimator;
    public Button settingsButton;
    public Button closeButton;

    [Space]
    public Toggle notificationsToggle;
    public Toggle musicToggle;
    public Toggle sfxToggle;

    [Space]
    public Button languageButton;
    public Button hyperButton;

    [CustomHeader("Cheats")]
    public Button cheatsButton;

    public bool MusicMuteState
    {
        get
        {
            return ExtendedPlayerPrefs.GetBool(MusicMuteStateKey);
        }
        set
        {
            // Saved before the volume update, since the volume code reads the state back through
            // this property.
            ExtendedPlayerPrefs.SetBool(MusicMuteStateKey, value);

            UpdateMusicVolume();
        }
    }

    public bool SFXMuteState
    {
        get
        {
            return ExtendedPlayerPrefs.GetBool(SFXMuteStateKey);
        }
        set
        {
            ExtendedPlayerPrefs.SetBool(SFXMuteStateKey, value);

            UpdateSFXVolume();
        }
    }


    private void Awake()
    {
        settingsButton.onClick.AddListener(OnSettingsButtonPress);
        closeButton.onClick.AddListener(OnCloseButtonPress);

        musicToggle.onValueChanged.AddListener(OnMusicToggleChange);
        sfxToggle.onValueChanged.AddListener(OnSFXToggleChange);
        notificationsToggle.onValueChanged.AddListener(OnNotificationToggleChange);

        hyperButton.onClick.AddListener(OnHyperButtonPress);
    }

    private void Start()
    {
        UpdateMusicVolume();
        UpdateSFXVolume();
    }

    private void OnSettingsButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        // Assigning isOn raises onValueChanged when the value changes, so syncing can play the
        // press sound and re-save the same state.
        notificationsToggle.isOn = NotificationScheduler.Enabled;
        musicToggle.isOn = !MusicMuteState;
        sfxToggle.isOn = !SFXMuteState;


        screenAnimator.gameObject.SetActive(true);
    }

    private void OnCloseButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.CloseButtonPress);

        // The screen stays active until the Exit animation ends and OnScreenCloseAnimationEnd
        // hides it.
        screenAnimator.SetTrigger("Exit");
    }

    public void OnScreenCloseAnimationEnd()
    {
        // Runs after the close animation finishes; deactivating earlier would cut the animation
        // short.
        screenAnimator.gameObject.SetActive(false);
    }

    private void OnNotificationToggleChange(bool value)
    {
        NotificationScheduler.Enabled = value;
    }

    void UpdateMusicVolume()
    {
        Hyper.AudioManager.SetVolumeLevelForTrack(ACollectionGroup.MUSIC, MusicMuteState ? -80 : 0);
    }

    void UpdateSFXVolume()
    {
        Hyper.AudioManager.SetVolumeLevelForTrack(ACollectionGroup.SFX, SFXMuteState ? -80 : 0);
    }

    private void OnMusicToggleChange(bool value)
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        MusicMuteState = !value;
    }

    private void OnSFXToggleChange(bool value)
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        SFXMuteState = !value;
    }

    private void OnHyperButtonPress()
    {
        Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);

        // Opens an external page in the system browser.
        Application.OpenURL("https://studio.example/");
    }
}
