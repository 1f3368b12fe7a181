/*
 * Awake keeps this button active only when cConstants.debugMode is set; a click grants 3 bombs and
 * 1000 gold and advances the wave.
 */
using UnityEngine;

public class ButtonIOSCheat : MonoBehaviour 
{
	void Awake ()
	{
		if (cConstants.debugMode)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
	
	void OnClick()
	{
		BattleManager.battleManager.player.ModifyBombs(3, true);
		BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, 1000, true);
        BattleManager.battleManager.waveSystem.IncrementWave();
	}
}
