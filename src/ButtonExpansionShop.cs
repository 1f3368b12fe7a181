/*
 * A click pauses the game clock and then opens the turret shop popup.
 */
using UnityEngine;

public class ButtonExpansionShop : MonoBehaviour 
{
	void OnClick ()
    {
		Clock.clock.PauseGame();
        PopupManager.popupManager.SetActivePopup(PopupManager.Popups.TurretShop, false, false, string.Empty);
    }
}
