/*
 * A click opens a fixed web page in the system browser and plays the click sound; the spriteOver
 * overlay is shown while the pointer hovers and hidden when it leaves.
 */
using UnityEngine;

public class ButtonMoreGames : MonoBehaviour 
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
        Application.OpenURL("http://www.examplestudio.example/");
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
