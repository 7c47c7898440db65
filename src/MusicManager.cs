/*
 * Keeps one music player that lasts across scenes and switches between menu music and a level
 * track, which is an intro followed by a loop. It records which kind is playing. Volume goes
 * through the mixer's "MUSIC" parameter: it is 0 unless the "MusicMute" preference is set, and -80
 * silences it.
 */
using UnityEngine;
using UnityEngine.Audio;

public class MusicManager : MonoBehaviour
{
    public static MusicManager Instance { get; private set; }
    public static AudioMixer AudioMixer { get { return Instance.audioMixer; } }
    AudioMixer audioMixer;

    public MusicType currentMusicType;

    Coroutine levelMusicRoutine;

    private void Awake()
    {
        // A second copy, for example from reloading the scene that holds it, removes itself at
        // once so the first one stays the only instance.
        if (Instance != null)
        {
            DestroyImmediate(gameObject);
            return;
        }

        Instance = this;
        DontDestroyOnLoad(this);

        audioMixer = Hyper.AudioManager.AudioManager.Mixer;
    }

    public void PlayMainMenuMusic()
    {
        StopLevelMusic();
        ResetToDefaultSnapshot(2.0f);

        Hyper.AudioManager.PlayMusic("MainMenu");

        currentMusicType = MusicType.MainMenu;
    }

    public void PlayLevelMusic()
    {
        StopLevelMusic();
        ResetToDefaultSnapshot();

        levelMusicRoutine = StartCoroutine(PlayLevelMusicRoutine());

        currentMusicType = MusicType.Level;
    }

    System.Collections.IEnumerator PlayLevelMusicRoutine()
    {
        Hyper.AudioManager.PlayMusic("LevelIntro");
        AudioClip introClip = Hyper.AudioManager.MusicCollection.GetMusicByName("LevelIntro");

        // The loop starts only after the intro clip's full length has passed.
        yield return new WaitForSeconds(introClip.length);

        Hyper.AudioManager.StopMusic(1.0f);
        Hyper.AudioManager.PlayMusic("LevelLoop", 1.0f);
    }

    public void StopLevelMusic(bool fade = true)
    {
        if (levelMusicRoutine == null) return;

        StopCoroutine(levelMusicRoutine);
        Hyper.AudioManager.StopMusic(fade ? 0.1f : 1.0f);

        currentMusicType = MusicType.None;
    }

    public void ResetToDefaultSnapshot(float timeToReach = 1.0f)
    {
        // When muted, the parameter is left unchanged.
        if (!ExtendedPlayerPrefs.GetBool(SettingsController.MusicMuteStateKey))
        {
            audioMixer.SetFloat("MUSIC", 0.0f);
        }
    }

    public void DownMusicVolume()
    {
        audioMixer.SetFloat("MUSIC", -80.0f);
    }
}
