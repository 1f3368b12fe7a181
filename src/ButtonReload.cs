/*
 * A click starts the Reload coroutine on turretController itself, so the coroutine belongs to it
 * and outlives this button, then plays the click sound.
 */
using UnityEngine;

public class ButtonReload : MonoBehaviour 
{
	void OnClick ()
    {
		BattleManager.battleManager.turretController.StartCoroutine(BattleManager.battleManager.turretController.Reload(false));
		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
	}
}
