/*
 * A click advances the wave and resumes it, and destroys the parent panel. When doSecretShop is
 * set, it also opens the Shop popup and sets the shop's storeIndex to 2.
 */
using UnityEngine;

public class ButtonWaveBonus : MonoBehaviour 
{
    UIWidget spriteOver;
    public bool doSecretShop;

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
        BattleManager.battleManager.waveSystem.IncrementWave();
        BattleManager.battleManager.waveSystem.ResumeWave();

        if (doSecretShop)
        {
            PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Shop, false, false, string.Empty);
            GameObject.FindGameObjectWithTag("UIShop").GetComponent<UpgradeShop>().storeIndex = 2;
        }
        // Destroying the parent removes this button along with it; Unity defers the destruction to
        // the end of the frame, so this is the last step.
        Destroy (transform.parent.gameObject);
    }
}
