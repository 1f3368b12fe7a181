/*
 * Reads five counters from the battle's shared statistics table and, on the web platform only,
 * sends each of them plus the saved high score to the hosting page through one external call per
 * stat. On any other platform the counters are read but nothing is sent.
 */
using UnityEngine;

public class AchievementManager
{	
	public AchievementManager()
	{
		
	}
	
	public void ProcessAchievementValues()
	{
		double killTotal = 0;
		int perfectRounds = 0;
		int upgradeTotal = 0;
		double goldSpent = 0;
		double itemPickups = 0;
		
		// Each counter is fetched by casting its statistic enum to an array index, so the table
		// must hold its entries in that enum's order.
		killTotal = BattleManager.battleManager.statisticData.statisticData[(int)cConstants.Statistics.EnemiesKilled].value;
		perfectRounds = BattleManager.battleManager.statisticData.statisticData[(int)cConstants.Statistics.PerfectRounds].value;
		upgradeTotal = BattleManager.battleManager.statisticData.statisticData[(int)cConstants.Statistics.UpgradeCount].value;
		goldSpent = BattleManager.battleManager.statisticData.statisticData[(int)cConstants.Statistics.GoldSpent].value;
		itemPickups = BattleManager.battleManager.statisticData.statisticData[(int)cConstants.Statistics.ItemPickups].value;
		
		
		if (cConstants.platform == cConstants.Platform.web)
		{
			Application.ExternalCall("kongregate.stats.submit", "Score", PlayerSettings.highScore);
			Application.ExternalCall("kongregate.stats.submit", "Enemies Killed", killTotal);
			Application.ExternalCall("kongregate.stats.submit", "Perfect Rounds", perfectRounds);
			Application.ExternalCall("kongregate.stats.submit", "Upgrade Count", upgradeTotal);
			Application.ExternalCall("kongregate.stats.submit", "Item Pickups", itemPickups);
			Application.ExternalCall("kongregate.stats.submit", "Gold Spent", goldSpent);
		}
	}
}
