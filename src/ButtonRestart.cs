/*
 * Asks before restarting: a click opens the Confirmation popup with a prompt and hooks Callback
 * into that popup's Yes button, which reloads sceneBattle once the player confirms.
 */
using UnityEngine;

public class ButtonRestart : MonoBehaviour 
{
	UIWidget spriteOver;
	
	void Awake ()
	{
		spriteOver = this.transform.FindChild ("spriteOver").GetComponent<UIWidget>();
	}
	
	void OnHover (bool isOver)
	{
		if (spriteOver)
		{
			if (isOver)
            {
                spriteOver.alpha = 1;
            }
			else
            {
                spriteOver.alpha = 0;
			}
		}
	}
	
	void OnClick()
	{
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);

		GameObject popup = PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Confirmation, true, false, "Are you sure you want to restart?");
		ButtonConfirmationYes buttonYes = popup.transform.FindChild("buttonYes").GetComponent<ButtonConfirmationYes>();
		
		// Assignment replaces any handler left from an earlier popup; choosing No never calls it,
		// so nothing reloads.
		buttonYes.myDelegate = Callback;
	}
	
	void Callback(bool result)
	{
		if (result)
		{
            Application.LoadLevel("sceneBattle");
		}
	}
}
