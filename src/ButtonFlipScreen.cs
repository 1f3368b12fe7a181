/*
 * Checkbox for the flipScreen setting: a click stores the inverted value and redraws the
 * checkmark. If a BattleManager is present, it also flips the battle UI and resets its camera.
 */
using UnityEngine;

public class ButtonFlipScreen : MonoBehaviour 
{
	private UISprite checkmark;
	
	void Awake()
	{
		checkmark = transform.parent.FindChild("spriteCheckMark").GetComponent<UISprite>();
		ToggleImage();
	}
	
	void OnClick()
	{
		PlayerSettings.SetKey(PlayerSettings.PlayerKey.flipScreen, ZalriRel.Utilities.ToggleBoolean(PlayerSettings.flipScreen));
		ToggleImage();
		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
		if (BattleManager.battleManager)
		{
			BattleManager.battleManager.uiManager.FlipScreen(PlayerSettings.flipScreen);
			BattleManager.battleManager.SetCamera();
		}
	}
	
	/// <summary>
	/// Mirrors the stored setting rather than inverting the checkmark, so repeated calls give the
	/// same result.
	/// </summary>
	void ToggleImage()
	{
		if (PlayerSettings.flipScreen)
		{
			checkmark.alpha = 1f;
		}
		else
		{
			checkmark.alpha = 0f;
		}
	}
}
