/*
 * Confirm button of the confirmation popup: hovering shows the spriteOver overlay, and a click
 * plays the click sound, closes the popup and then invokes myDelegate with true.
 */
using UnityEngine;

public class ButtonConfirmationYes : MonoBehaviour 
{
	public delegate void MyDelegate(bool result);
	/// <summary>
	/// Set by whoever opened the popup; ButtonRestart assigns its Callback here, and plain
	/// assignment replaces any earlier handler.
	/// </summary>
	public MyDelegate myDelegate;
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
		// Runs after the popup is removed, so the handler acts with no confirmation popup open;
		// this button only ever passes true.
		myDelegate(true);
	}
}
