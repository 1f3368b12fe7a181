/*
 * Checkbox for the hideInstructions setting: Awake matches the checkmark to the stored value, and
 * each click inverts and saves it, then redraws the checkmark and plays the click sound.
 */
using UnityEngine;

public class ButtonHideInstructions : MonoBehaviour 
{
	private UISprite checkmark;
	
	void Awake()
	{
		checkmark = transform.parent.FindChild("spriteCheckMark").GetComponent<UISprite>();
		ToggleImage();
	}
	
	void OnClick()
	{
		PlayerSettings.SetKey(PlayerSettings.PlayerKey.hideInstructions, ZalriRel.Utilities.ToggleBoolean(PlayerSettings.hideInstructions));
		ToggleImage();
		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
	
	void ToggleImage()
	{
		if (PlayerSettings.hideInstructions)
		{
			checkmark.alpha = 1f;
		}
		else
		{
			checkmark.alpha = 0f;
		}
	}
}
