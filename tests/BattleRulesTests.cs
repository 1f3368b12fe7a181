/*
 * Checks battle rules in a started game: wave bonus payouts, waves past the scripted data,
 * weighted random choice, damage counting and ramming, player resource limits, and the dialog
 * queue with its clock pause. Each test starts from a fresh restart with the wave paused, so
 * enemies and bonuses appear only when a test makes them. Statistics are read back to see what the
 * game counted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleRulesTests : GameTest
{
	public BattleRulesTests()
	{
		// Hiding the instructions lets the play click go straight into battle.
		PlayerPrefs.SetString("hideInstructions", "True");
		Restart();
		Run("seconds 1", "click buttonPlay", "frames 1");
		// Pausing here stops the wave from spawning enemies or moving on during a test.
		BattleManager.battleManager.waveSystem.PauseWave();
	}

	/// <summary>
	/// Reads one statistic's value from the battle's table, indexed by the enum.
	/// </summary>
	static int Stat(cConstants.Statistics statistic) { return BattleManager.battleManager.statisticData.statisticData[(int)statistic].value; }

	[Fact]
	public void TheWaveBonusPaysByBracketGrowsWithTheWaveUpToItsCapAndAddsTheTimeLeft()
	{
		WaveSystem waves = BattleManager.battleManager.waveSystem;
		// These percents fall into brackets 0 to 4 in order. At wave 1 the gold falls by 5 per
		// bracket, from 65 to 45.
		float[] percents = { 1f, 0.95f, 0.85f, 0.75f, 0.5f };
		int[] expectedGold = { 65, 60, 55, 50, 45 };
		for (int i = 0; i < percents.Length; i++)
		{
			object[] bonus = waves.DoWaveBonus(1, percents[i]);
			Assert.Equal(i, (int)bonus[2]);
			// The fourth entry is the time left, 40, which also appears in the capped sums below.
			Assert.Equal(40f, (float)bonus[3]);
			Assert.Equal(expectedGold[i], (int)bonus[0]);
		}
		Assert.Equal(290, (int)waves.DoWaveBonus(1, 1f)[1]);
		// This is two because one call with 1f happened in the loop and another on the line above.
		Assert.Equal(2, Stat(cConstants.Statistics.PerfectRounds));
		Assert.Equal(2f, Player.GetPointShipMultiplier(true));

		// Wave 40 is past the cap, so the base parts stay at 33 gold and 495 score before the 40
		// time left is added.
		object[] capped = waves.DoWaveBonus(40, 0.5f);
		Assert.Equal(33 + 40, (int)capped[0]);
		Assert.Equal(495 + 40, (int)capped[1]);

		Player.SetPointShipMultiplier(0.5f);
		int score = Player.GetScore();
		// With the multiplier set to 0.5, the score rises by exactly the score part that
		// DoWaveBonus returns.
		Assert.Equal(score + (int)waves.DoWaveBonus(2, 1f)[1], Player.GetScore());

		int gold = Player.GetGold();
		// At 0.1 nothing is paid. Take(2) compares only the gold and score entries, and the
		// player's gold is unchanged.
		Assert.Equal(new object[] { 0, 0 }, waves.DoWaveBonus(1, 0.1f).Take(2).ToArray());
		Assert.Equal(gold, Player.GetGold());
	}

	[Fact]
	public void WavesPastTheScriptGrowFromTheLastOneAndEveryFifthIsAChallenge()
	{
		WaveSystem waves = BattleManager.battleManager.waveSystem;
		// Waves 26 to 28 show growth from the last scripted wave: move speed rises 0.1 per wave
		// and the HP multiplier 0.2. The third argument is the number of decimal places compared.
		waves.SetWave(26);
		Assert.Equal(0.9f, waves.GetWaveValueFloat(WaveSystem.WaveDetails.WaveMoveSpeed));
		waves.SetWave(27);
		Assert.Equal(1.0f, waves.GetWaveValueFloat(WaveSystem.WaveDetails.WaveMoveSpeed), 3);
		Assert.Equal(2.2f, waves.GetWaveValueFloat(WaveSystem.WaveDetails.WaveHPMultiplier), 3);
		waves.SetWave(28);
		Assert.Equal(1.1f, waves.GetWaveValueFloat(WaveSystem.WaveDetails.WaveMoveSpeed), 3);
		Assert.Equal(2.4f, waves.GetWaveValueFloat(WaveSystem.WaveDetails.WaveHPMultiplier), 3);
		Assert.Contains("labelWaveIntro: Begin Wave 28", Run("show"));
		EnemyUnit enemy = BattleManager.battleManager.enemyManager.SpawnEnemy(1, new Vector3(0, 0, 90)).GetComponent<EnemyUnit>();
		Run("frames 1");
		enemy.TakeDamage(100);
		// Only 12 of the 100 damage is counted, which matches counting damage up to the enemy's
		// life left.
		Assert.Equal(12, Stat(cConstants.Statistics.DamageDealt));

		waves.SetWave(30);
		// Wave 30 is announced as Challenge Wave 6, its number divided by five.
		Assert.Contains("labelWaveIntro: Challenge Wave 6", Run("show"));

		// Setting wave 25 and then 27 before resuming must still spawn enemies with no engine
		// exceptions.
		waves.SetWave(25);
		waves.SetWave(27);
		waves.ResumeWave();
		Run("seconds 3");
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Enemy"));
	}

	[Fact]
	public void EveryScriptedSequenceHasAStartTime()
	{
		WaveDef[] waves = BattleManager.battleManager.waveData.waveData;
		// Index 0 is skipped. Any sequence that has enemies must have an entry in
		// waveSequenceTimes.
		for (int wave = 1; wave < waves.Length; wave++)
			for (int i = 0; i < waves[wave].sequenceCount; i++)
				Assert.True(waves[wave].wavesequence[i].enemyCount == 0 || i < waves[wave].waveSequenceTimes.Length, "wave " + wave + " sequence " + i);
	}

	[Fact]
	public void WeightedChoiceFollowsTheWeightsAndNeverPicksAZeroWeight()
	{
		int[] choices = { 10, 20, 30 };
		// With weights 1, 0 and 3, choice 10 should come up about a quarter of the time, about
		// 1000 of 4000 picks.
		int[] picks = Enumerable.Range(0, 4000).Select(i => ZalriRel.Utilities.WeightedChoiceInts(choices, new[] { 1, 0, 3 })).ToArray();

		Assert.DoesNotContain(20, picks);
		Assert.InRange(picks.Count(p => p == 10), 850, 1150);
		// When every weight is zero, the last choice is returned.
		Assert.Equal(30, ZalriRel.Utilities.WeightedChoiceInts(choices, new[] { 0, 0, 0 }));
	}

	[Fact]
	public void DamageIsCountedUpToTheLifeLeftAndARamDealsTheLifeLeftTimesItsMultiplierUpToTheCap()
	{
		EnemyUnit huge = BattleManager.battleManager.enemyManager.SpawnEnemy(5, new Vector3(0, 0, 60)).GetComponent<EnemyUnit>();
		Run("frames 1");
		// The whole 100 is counted, so this enemy has more life than that.
		huge.TakeDamage(100);
		Assert.Equal(100, Stat(cConstants.Statistics.DamageDealt));
		// Moving it close ends in a ram that lowers the player's health to 135.
		huge.transform.position = new Vector3(0, 0, 8);
		Run("frames 2");
		Assert.Equal(135, Player.GetHealth());

		EnemyUnit tiny = BattleManager.battleManager.enemyManager.SpawnEnemy(1, new Vector3(0, 0, 60)).GetComponent<EnemyUnit>();
		Run("frames 1");
		tiny.TakeDamage(20);
		// Only 5 more is counted, the small enemy's life left.
		Assert.Equal(105, Stat(cConstants.Statistics.DamageDealt));

		EnemyUnit hitTwice = BattleManager.battleManager.enemyManager.SpawnEnemy(1, new Vector3(0, 0, 60)).GetComponent<EnemyUnit>();
		Run("frames 1");
		int explosions = UnityEngine.Hosting.Engine.Objects().Count(go => go.name == "effect_explode(Clone)");
		hitTwice.TakeDamage(20);
		hitTwice.TakeDamage(20);
		// The second hit on an already dead enemy adds no explosion.
		Assert.Equal(explosions + 1, UnityEngine.Hosting.Engine.Objects().Count(go => go.name == "effect_explode(Clone)"));

		Player.ModifyHealth(100);
		Player.ModifyAmmo(100);
		Player.ModifyBombs(5);
		// Gains stop at 150 health, 50 ammo and 3 bombs, and losses stop at 0.
		Assert.Equal(new[] { 150, 50, 3 }, new[] { Player.GetHealth(), Player.GetAmmo(), Player.GetBombs() });
		Player.ModifyAmmo(-80);
		Player.ModifyBombs(-9);
		Assert.Equal(new[] { 0, 0 }, new[] { Player.GetAmmo(), Player.GetBombs() });
	}

	[Fact]
	public void DialogsQueueBehindTheOneShownPageAndCloseBackToPlay()
	{
		UIManager ui = BattleManager.battleManager.uiManager;
		DialogDef[] dialogs = BattleManager.battleManager.dialogData.dialogData;
		GameObject first = ui.CreateDialog(dialogs[15]);
		// The second dialog waits inactive behind the shown one, and the clock is paused while any
		// dialog is shown.
		GameObject second = ui.CreateDialog(dialogs[12]);

		Assert.True(Clock.clock.isPaused);
		Assert.True(first.activeSelf && !second.activeSelf);
		string screen = Run("show");
		Assert.Contains("labelDialog: Well, well.", screen);
		// Dialog 15 has two pages: the button reads Next on the first page and Okay on the last.
		Assert.Contains("labelOkay: Next", screen);
		Assert.DoesNotContain("I won't let you down", screen);

		screen = Run("click buttonOkay", "show");
		Assert.Contains("labelDialog: You can't allow a single asteroid", screen);
		Assert.Contains("labelOkay: Okay", screen);
		Assert.Contains("labelDialog: I won't let you down, sir.", Run("click buttonOkay", "show"));
		Assert.True(Clock.clock.isPaused);
		Assert.DoesNotContain("labelDialog", Run("click buttonOkay", "show"));
		Assert.False(Clock.clock.isPaused);
		// Closing the last dialog resumes the clock and removes clickShield.
		Assert.Null(Find("clickShield"));

		ui.CreateDialog(dialogs[9]);
		ui.CreateDialog(dialogs[12]);
		// With two dialogs queued, each click moves one page on, and four clicks empty the queue.
		Assert.Contains("labelDialog: I won't let you down, sir.", Run("click buttonOkay", "show"));
		Assert.Contains("labelDialog: I'm with SDF", Run("click buttonOkay", "show"));
		Assert.Contains("labelDialog: Arghh", Run("click buttonOkay", "show"));
		Assert.DoesNotContain("labelDialog", Run("click buttonOkay", "show"));

		ui.CreateDialog(dialogs[9]);
		ui.CreateDialog(dialogs[12]);
		// When ignoreDialogs is set after queuing, one page still shows, then the next click ends
		// all dialogs and the clock runs again.
		PlayerSettings.ignoreDialogs = true;
		Assert.Contains("labelDialog: I won't let you down, sir.", Run("click buttonOkay", "show"));
		Assert.True(Clock.clock.isPaused);
		Assert.DoesNotContain("labelDialog", Run("click buttonOkay", "show"));
		Assert.False(Clock.clock.isPaused);
	}
}
