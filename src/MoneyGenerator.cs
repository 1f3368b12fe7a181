/*
 * Auxiliary turret that pays the player gold on a timer. While nothing is paused, Update adds
 * Clock time. Every moneyRate seconds it plays a coin sound and adds moneyAmount gold.
 * SetLevelDetails sets the rate, the amount and the endWaveBonus value for levels 0 to 10, and
 * GetEndWaveBonus returns that value.
 */
using UnityEngine;

public class MoneyGenerator : AuxTurretBase
{

    private int moneyAmount;
    private float moneyRate;
    private float moneyTimer;

    private float endWaveBonus;

    void Start()
    {
        SetLevelDetails(0);
    }

    void Update()
    {
        if (!Clock.clock.isPaused && !BattleManager.battleManager.waveSystem.isPaused)
        {
            moneyTimer += Clock.clock.deltaTime;

            if (moneyTimer >= moneyRate)
            {
                SoundManager.soundManager.Play2DSound(SoundManager.Sounds.Coin, 1.0f);
                BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, moneyAmount, true);
                moneyTimer = 0;
            }
        }
    }

    public void SetLevelDetails(int level)
    {
        // Changing level restarts the payout timer, so an upgrade delays the next payout by a full
        // period.
        moneyTimer = 0;

        // Example: level 5 pays 6 gold every 7 seconds, about 0.86 gold per second, and level 10
        // pays 28 gold every 3 seconds.
        switch (level)
        {
            case 0:
                moneyRate = 10; moneyAmount = 1; endWaveBonus = 1.0f;
                break;
            case 1:
                moneyRate = 10; moneyAmount = 2; endWaveBonus = 1.1f;
                break;
            case 2:
                moneyRate = 9; moneyAmount = 2; endWaveBonus = 1.2f;
                break;
            case 3:
                moneyRate = 8; moneyAmount = 3; endWaveBonus = 1.3f;
                break;
            case 4:
                moneyRate = 8; moneyAmount = 4; endWaveBonus = 1.4f;
                break;
            case 5:
                moneyRate = 7; moneyAmount = 6; endWaveBonus = 1.5f;
                break;
            case 6:
                moneyRate = 6; moneyAmount = 8; endWaveBonus = 1.6f;
                break;
            case 7:
                moneyRate = 6; moneyAmount = 12; endWaveBonus = 1.7f;
                break;
            case 8:
                moneyRate = 5; moneyAmount = 16; endWaveBonus = 1.8f;
                break;
            case 9:
                moneyRate = 4; moneyAmount = 20; endWaveBonus = 1.9f;
                break;
            case 10:
                moneyRate = 3; moneyAmount = 28; endWaveBonus = 2.0f;
                break;
        }
    }

    public float GetEndWaveBonus() { return endWaveBonus; }

}
