/*
 * A click opens the Instructions popup and plays the click sound.
 */
using UnityEngine;

public class ButtonInstructions : MonoBehaviour 
{
	void OnHover (bool isOver)
	{
        if (isOver) 
        {
            // The overlay is looked up again on every hover event instead of being cached in Awake
            // as the other buttons do.
            this.transform.FindChild ("spriteOver").GetComponent<UIWidget>().alpha = 1;
        } 
        else 
        {
    		this.transform.FindChild ("spriteOver").GetComponent<UIWidget>().alpha = 0;
        }
	}
	
	void OnClick()
	{
        PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Instructions);
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
