/*
 * Lays out the options popup: with no battle manager instance the restart button is hidden and
 * credits sit at x 0, otherwise credits sit at x -294.
 */
using UnityEngine;

public class PopupOptions : MonoBehaviour {

	public GameObject buttonRestart;
	public GameObject buttonCredits;
	
	// Use this for initialization
	void Start ()
	{
		if (BattleManager.battleManager == null)
		{
			buttonRestart.SetActive(false);
			buttonCredits.transform.localPosition = new Vector3(0,-646,0);
		}
		else 
		{
			buttonCredits.transform.localPosition = new Vector3(-294,-646,0);
		}
	}
}
