/*
 * A click pauses the game clock, plays the click sound and opens the Shop popup.
 */
using UnityEngine;

public class ButtonShop : MonoBehaviour 
{
	void OnClick ()
    {
        Clock.clock.PauseGame();
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
		PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Shop);
    }
}
