/*
 * A click plays the click sound and opens a fixed Facebook page in the system browser; hovering
 * shows the spriteOver overlay at full alpha, and leaving hides it.
 */
using UnityEngine;

public class ButtonFacebook : MonoBehaviour 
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
        Application.OpenURL("https://www.facebook.com/examplestudiogames");
	}
}
