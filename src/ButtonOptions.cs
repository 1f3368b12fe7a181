/*
 * A click opens the Options popup and plays the click sound; when a game clock exists, its pause
 * state is flipped first. Hovering shows the spriteOver overlay.
 */
using UnityEngine;

public class ButtonOptions : MonoBehaviour 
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
        if (Clock.clock) Clock.clock.TogglePause();
		PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Options);
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
