/*
 * Checkbox for the hardcoreActive setting: each click stores the inverted value, plays the click
 * sound and sets the checkmark's alpha to 1 or 0 to match.
 */
using UnityEngine;

public class ButtonHardcoreMode : MonoBehaviour 
{
	private UISprite checkmark;
	
	void Awake()
	{
		checkmark = transform.parent.FindChild("spriteCheckMark").GetComponent<UISprite>();
	}
	
	/// <summary>
	/// The first sync happens in Start, after every Awake in the scene has run.
	/// </summary>
	void Start()
	{
		ToggleImage();
	}
	
	void OnClick()
	{
        PlayerSettings.SetKey(PlayerSettings.PlayerKey.hardcoreActive, ZalriRel.Utilities.ToggleBoolean(PlayerSettings.hardcoreActive));
		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
		ToggleImage();
	}
	
	void ToggleImage()
	{
		if (PlayerSettings.hardcoreActive)
		{
			checkmark.alpha = 1f;
		}
		else
		{
			checkmark.alpha = 0f;
		}
	}
}
