/*
 * Sets the global AudioListener volume from the slider and saves it as "sfxVolume" in PlayerPrefs,
 * which Start restores; a click also plays the UI click sound.
 */
using UnityEngine;	

public class SFXSlider : MonoBehaviour
{
	private UISlider slider;
	
	void Start()
	{
		slider = GetComponent<UISlider>();
		if (slider)
		{
			slider.value = PlayerPrefs.GetFloat("sfxVolume");
		}
	}
	
	public void OnChange()
	{	
		AudioListener.volume = slider.value;
		PlayerPrefs.SetFloat("sfxVolume", slider.value);
	}

	void OnClick()
	{
		AudioListener.volume = slider.value;
		PlayerPrefs.SetFloat("sfxVolume", slider.value);
		
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1f);
	}
}
