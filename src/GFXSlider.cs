/*
 * Shows and saves the graphics quality slider: Start restores the saved value, and both slider
 * changes and clicks relabel it and save it through PlayerSettings.
 */
using UnityEngine;	

public class GFXSlider : MonoBehaviour
{
	private UISlider slider;
	private UILabel labelGfx;

	void Start()
	{
		slider = GetComponent<UISlider>();
		labelGfx = transform.FindChild("labelGfx").GetComponent<UILabel>();
		
		if (slider)
		{
			slider.value = PlayerPrefs.GetFloat("gfxQuality");
		}
	}
	
	public void OnChange()
	{
		ChangeQuality();
	}

	void OnClick()
	{
		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick,1f);
		ChangeQuality();
	}
	
	void ChangeQuality()
	{
		//change quality level
		if (slider.value < .5f)
		{
			labelGfx.text = "low";
		}
		// Only a value of exactly 0.5 reads "med"; 0.49 gives "low" and 0.51 gives "high".
		if	(slider.value == .5f)
		{
			labelGfx.text = "med";
		}
		if (slider.value > .5f)
		{
			labelGfx.text = "high";
		}
		
		PlayerSettings.SetKey(PlayerSettings.PlayerKey.gfxQuality, slider.value);
	}
}
