/*
 * Drives the music volume slider: each path checks that the music source and slider both exist,
 * then copies the slider value to the source's volume and to PlayerPrefs "musicVolume", which
 * Start reads back.
 */
using UnityEngine;	

public class MusicSlider : MonoBehaviour {

    private UISlider _slider;

    void Start()
    {
        _slider = GetComponent<UISlider>();
        if (SoundManager.musicSource && _slider) _slider.value = PlayerPrefs.GetFloat("musicVolume");
    }

    public void OnChange()
    {
        if (SoundManager.musicSource && _slider)
        {
            SoundManager.musicSource.volume = _slider.value;
            PlayerPrefs.SetFloat("musicVolume", _slider.value);
        }
    }

    void OnClick()
    {
        if (SoundManager.musicSource && _slider)
        {
            SoundManager.musicSource.volume = _slider.value;
            PlayerPrefs.SetFloat("musicVolume", _slider.value);
            SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1f);
        }
    }
}
