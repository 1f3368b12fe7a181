/*
 * A click opens the Credits popup and plays the click sound; while hovered, the child spriteOver
 * overlay is fully visible (alpha 1), and it is hidden otherwise.
 */
using UnityEngine;

public class ButtonCredits : MonoBehaviour 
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
		PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Credits, true, false, string.Empty);
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
