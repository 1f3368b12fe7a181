/*
 * Keeps a named counter for each cConstants.Statistics member, indexed by the enum's int value,
 * and changes one counter at a time through ModifyStatValue.
 */
using UnityEngine;

public class StatisticData
{
	public StatisticDef[] statisticData = new StatisticDef[cConstants.statisticCount];
	public StatisticData()
	{
		for (int i = 0; i < statisticData.Length; i++)
		{
			statisticData[i] = new StatisticDef();
			// Each slot records its own index, so statisticData[i].statEnum equals
			// (cConstants.Statistics)i for every slot.
			statisticData[i].statEnum = (cConstants.Statistics)i;
		}
		
		statisticData[(int)cConstants.Statistics.ShotsFired].name = "Shots Fired";
		statisticData[(int)cConstants.Statistics.ShotsHit].name = "Shots Hit";
		statisticData[(int)cConstants.Statistics.EnemiesKilled].name = "Enemies Killed";
		statisticData[(int)cConstants.Statistics.BombsFired].name = "Bombs Fired";
		statisticData[(int)cConstants.Statistics.ReloadCount].name = "Times Reloaded";
		statisticData[(int)cConstants.Statistics.SecretShopFound].name = "Secret Shops Found";
		statisticData[(int)cConstants.Statistics.ItemPickups].name = "Item Pickups";
		statisticData[(int)cConstants.Statistics.UpgradeCount].name = "Number of Upgrades";
		statisticData[(int)cConstants.Statistics.DamageDealt].name = "Damage Dealt";
		statisticData[(int)cConstants.Statistics.DamageTaken].name = "Damage Taken";
		statisticData[(int)cConstants.Statistics.GoldEarn].name = "Gold Earned";
		statisticData[(int)cConstants.Statistics.GoldSpent].name = "Gold Spent";
		statisticData[(int)cConstants.Statistics.PerfectRounds].name = "Perfect Rounds";
		statisticData[(int)cConstants.Statistics.Points].name = "Points";
	}
	
	public void ModifyStatValue(cConstants.Statistics statEnum, int amount)
	{
		// The sum goes through Mathf.Abs, so a result below zero turns positive. For example,
		// value 10 with amount -15 gives Abs(-5) = 5, not -5 or 0.
		statisticData[(int)statEnum].value = Mathf.Abs(statisticData[(int)statEnum].value + amount);
	}
	
}
