/*
 * A click opens the Statistics popup and plays the click sound; hovering shows the spriteOver
 * overlay at full alpha, and it is hidden when the pointer leaves.
 */
using UnityEngine;

public class ButtonStats : MonoBehaviour 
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
		PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Statistics, true, false, string.Empty);
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
