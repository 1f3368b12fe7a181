/*
 * A click plays the click sound and opens the URL held in cConstants.appStoreLink; while hovered,
 * the spriteOver overlay is shown at alpha 1, and otherwise it is hidden.
 */
using UnityEngine;

public class ButtonIOSCallout : MonoBehaviour 
{
	UIWidget spriteOver;
	
	void Awake ()
	{
		spriteOver = transform.FindChild ("spriteOver").GetComponent<UIWidget>();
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
        Application.OpenURL(cConstants.appStoreLink);
	}
}
