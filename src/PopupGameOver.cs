/*
 * Fills the game-over popup. Awake caches the labels and snapshots score, wave number, gold and
 * upgrade count from the battle manager. Start turns these into bonuses, records a new high score,
 * runs achievement processing and shows a random tip.
 */
using UnityEngine;

public class PopupGameOver : MonoBehaviour {

	private UILabel labelScore;
	private UILabel labelGold;
	private UILabel labelWave;
	private UILabel labelUpgradeBonus;
	private UILabel labelTotal;
	private UILabel labelNewBest;
	private UILabel labelTip;
	private UILabel labelTitleTip;

	private int score;
	private int gold;
	private int wave;
	private int upgrade;
	private int total;
	
	void Awake()
	{
		labelScore = transform.FindChild("labelScore").GetComponent<UILabel>();
		labelGold = transform.FindChild("labelGold").GetComponent<UILabel>();
		labelWave = transform.FindChild("labelWave").GetComponent<UILabel>();
		labelUpgradeBonus = transform.FindChild("labelUpgradeBonus").GetComponent<UILabel>();
		labelTotal = transform.FindChild("labelTotal").GetComponent<UILabel>();
		labelNewBest = transform.FindChild("labelNewBest").GetComponent<UILabel>();
		labelTip = transform.FindChild("labelTipText").GetComponent<UILabel>();
		labelTitleTip = transform.FindChild("labelTitleTip").GetComponent<UILabel>();
		
		score = BattleManager.battleManager.player.GetScore();
		wave = BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number);
		gold = BattleManager.battleManager.player.GetGold();
		upgrade = BattleManager.battleManager.player.GetUpgradeCount();
	}
	
	void Start()
	{
		// Each bonus is scaled by the same point multiplier and rounded; e.g. wave 12 with
		// multiplier 1.5 gives 12*1000*1.5 = 18000, 340 gold gives 510, and 4 upgrades give
		// 4*500*1.5 = 3000.
		int waveBonus = Mathf.RoundToInt(wave * 1000 * BattleManager.battleManager.player.GetPointShipMultiplier(true));
		int goldBonus = Mathf.RoundToInt(gold * BattleManager.battleManager.player.GetPointShipMultiplier(true));
		int upgradeBonus = Mathf.RoundToInt(upgrade * 500 * BattleManager.battleManager.player.GetPointShipMultiplier(true));
		int totalScore = score + waveBonus + goldBonus + upgradeBonus;
		
		// Only a strictly higher total replaces the stored high score; a tie keeps it and hides
		// the new-best label.
		if (totalScore > PlayerSettings.highScore)
		{
			PlayerSettings.SetHighScore(totalScore);
			labelNewBest.gameObject.SetActive(true);
		}
		else
		{
			labelNewBest.gameObject.SetActive(false);
		}
		
		//Check For Achievements
		BattleManager.battleManager.achievementManager.ProcessAchievementValues();
		
		//Display Tip of the Day
		labelTitleTip.text = "Pro Tip #" + (Random.Range(5235,35300)/Random.Range(13,27)).ToString();
		labelTip.text = GetTip();

		// The score label shows the raw score, while the wave, gold and upgrade labels show the
		// scaled bonuses.
		labelScore.text = score.ToString();
		labelWave.text = waveBonus.ToString();
		labelGold.text = goldBonus.ToString();
		labelUpgradeBonus.text = upgradeBonus.ToString();
		labelTotal.text = totalScore.ToString();
	}

	string GetTip()
	{
		
		string[] tipText = new string[11];
		// The integer Random.Range excludes its upper bound, so i falls in 0 to 10 and any slot
		// filled below can be picked; drawing it before filling works because it depends only on
		// the length.
		int i = Random.Range(0,tipText.Length);

		tipText[0] = "Scoring a perfect round on a challenge wave will display the secret shop.";
        tipText[1] = "The point multiplier will reset once an enemy collides with the starship.";
        tipText[2] = "The final upgrade for each auxiliary turret upgrades all aspects of the turret.";
        tipText[3] = "Don't forget to use your bombs. A well timed bomb will make all the difference!";
        tipText[4] = "If you dig the game, please rate it and write us a review.\n\nWe really appreciate it!";
        tipText[5] = "Note to self: Finish this tip text.\n\nOoops.";
        tipText[6] = "For more cool games check out our website at www.gamestudio.example";
        tipText[7] = "Achieving a perfect wave will increase the max point multiplier.";
        tipText[8] = "Your final score bonuses are multiplied by your highest point multiplier achieved.";
        tipText[9] = "To reload sooner just tap or click your main turret.";
        tipText[10] = "Unlock 'Hardcore Mode' by reaching at least Wave 20.";

		return tipText[i];
	}
	
}
