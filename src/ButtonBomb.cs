/*
 * Fires a bomb through the turret controller with the vector (0, 0, 30), but only while the player
 * has at least one bomb.
 */
using UnityEngine;

public class ButtonBomb : MonoBehaviour
{

    void OnClick()
    {
        if (BattleManager.battleManager.player.GetBombs() > 0)
        {
            SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
            BattleManager.battleManager.turretController.FireBomb(new Vector3(0, 0, 30.0f), false);
        }
    }
}
