/*
 * Checkbox for the ignoreDialogs setting: Awake matches the checkmark to the stored value, and
 * each click inverts and saves it before redrawing the checkmark and playing the click sound.
 */
using UnityEngine;

public class ButtonIgnoreDialog : MonoBehaviour 
{
	private UISprite checkmark;
	
	void Awake()
	{
		checkmark = transform.parent.FindChild("spriteCheckMark").GetComponent<UISprite>();
		ToggleImage();
	}
	
	void OnClick()
	{
		PlayerSettings.SetKey(PlayerSettings.PlayerKey.ignoreDialogs, ZalriRel.Utilities.ToggleBoolean(PlayerSettings.ignoreDialogs));
		ToggleImage();
		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
	
	void ToggleImage()
	{
		if (PlayerSettings.ignoreDialogs)
		{
			checkmark.alpha = 1f;
		}
		else
		{
			checkmark.alpha = 0f;
		}
	}
}
