/*
 * Cancel button of the confirmation popup: hovering shows the spriteOver overlay, and a click
 * plays the click sound and closes the active popup without calling the handler held by
 * ButtonConfirmationYes, so the caller's action never runs.
 */
using UnityEngine;

public class ButtonConfirmationNo : MonoBehaviour 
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
		PopupManager.popupManager.RemoveActivePopup(false);
	}
}
