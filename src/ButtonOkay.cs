/*
 * Closes the active popup on click, first resuming the game clock when one exists, and then plays
 * the click sound.
 */
using UnityEngine;

public class ButtonOkay : MonoBehaviour 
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
        // Unity's object truth test means a scene without a live clock skips the resume.
        if (Clock.clock) Clock.clock.ResumeGame();
		PopupManager.popupManager.RemoveActivePopup(false);
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
