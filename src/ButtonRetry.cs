/*
 * A click plays the click sound and reloads sceneBattle at once, with no confirmation; the
 * spriteOver overlay is visible only while hovered.
 */
using UnityEngine;

public class ButtonRetry : MonoBehaviour 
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
		Application.LoadLevel("sceneBattle");
	}
}
