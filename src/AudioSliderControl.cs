/*
 * Binds a UI slider to one audio channel's volume. On start it restores the saved value from
 * PlayerPrefs, or saves zero when none exists, and applies it to the audio manager. Every drag
 * change is then pushed live, and the value is saved only when the pointer is released.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using RensaVia.AudioManagement;

public class AudioSliderControl : MonoBehaviour, IPointerUpHandler
{
    [SerializeField]
    private ACollectionGroup _audioChannel = ACollectionGroup.MUSIC;

    [SerializeField, Range(0f, .5f)]
    private float fadeTime;

    private Slider _slider;

    private void Start()
    {
        _slider = GetComponent<Slider>();

        if (_slider != null)
        {
            _slider.onValueChanged.AddListener(OnSlideValueChange);
        }

        // The key is the channel's string form, so each channel keeps its own saved volume.
        if (PlayerPrefs.HasKey(_audioChannel.ToFString()))
        {
            var volume = PlayerPrefs.GetFloat(_audioChannel.ToFString());
            _slider.value = volume;

            Hyper.AudioManager.SetVolumeLevelForTrack(_audioChannel, volume, 0f);
        }
        else
        {
            _slider.value = 0f;
            PlayerPrefs.SetFloat(_audioChannel.ToFString(), _slider.value);
        }
    }

    private void OnSlideValueChange(float value)
    {
        Hyper.AudioManager.SetVolumeLevelForTrack(_audioChannel, value, 0f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (_slider != null)
        {
            PlayerPrefs.SetFloat(_audioChannel.ToFString(), _slider.value);
        }
    }
}
