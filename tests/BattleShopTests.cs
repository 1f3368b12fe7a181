/*
 * Exercises the battle's upgrade shop, secret shop, turret (expansion) shop, game-over scoring,
 * hardcore unlock and statistics popup through Run commands, reading results back from the "show"
 * text, from the Rows, Row, Text and Price helpers over live UI labels, and from Player and
 * BattleManager state. The constructor sets ignoreDialogs before Restart and StartBattle, so each
 * test begins in a running battle with no wave dialogs in the way. Click turns a shop row name
 * into the indexed click command, and GameOver drives health to zero and waits for the popup.
 * Tests seed gold, waves and attribute levels directly, then check prices, levels and totals
 * against hand-worked numbers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>Jobs 17, 18, 20, 21 and 23: the shops and aux turrets, game over, hardcore mode and
/// statistics, in a battle started with the wave dialogs ignored.</summary>
public class BattleShopTests : GameTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test; the preference is
	/// written before Restart so that the restarted game reads it.
	/// </summary>
	public BattleShopTests()
	{
		PlayerPrefs.SetString("ignoreDialogs", "True");
		Restart();
		StartBattle();
	}

	/// <summary>
	/// Reads the static battleManager field anew on each access, so it still points at the live
	/// manager after a retry reloads the scene.
	/// </summary>
	static BattleManager Battle { get { return BattleManager.battleManager; } }

	/// <summary>Clicks the buy (or sell) button of the open shop's row that shows that name.</summary>
	string Click(string row, string button = "buttonBuy")
	{
		// The click command addresses a button by name and by 1-based position among all objects
		// of that name. If the target is the third buttonBuy in Engine.Objects order, TakeWhile
		// passes two buttons and n is 3, which gives "click buttonBuy 3".
		GameObject target = Row(row).transform.FindChild(button).gameObject;
		int n = Engine.Objects().Where(go => go.name == button).TakeWhile(go => go != target).Count() + 1;
		return Run("click " + button + " " + n);
	}

	static GameObject Row(string name)
	{
		// Matches the first labelName whose text equals the row name and returns its parent, which
		// holds the level, description and buttons. First throws if no row of the open shop has
		// that name.
		return Engine.Objects().First(go => go.name == "labelName" && go.GetComponent<UILabel>().text == name).transform.parent.gameObject;
	}

	static string Text(GameObject row, string child) { return row.transform.FindChild(child).GetComponent<UILabel>().text; }

	/// <summary>
	/// The price label is a child of buttonBuy. The tests see its text turn to MAXED at the top
	/// level and its color turn red when the player cannot afford it.
	/// </summary>
	static UILabel Price(GameObject row) { return row.transform.FindChild("buttonBuy").FindChild("labelPrice").GetComponent<UILabel>(); }

	/// <summary>The names of the open shop's rows, top to bottom.</summary>
	static string[] Rows() { return Engine.Objects().Where(go => go.name == "labelName").Select(go => go.GetComponent<UILabel>().text).ToArray(); }

	/// <summary>
	/// Takes health far below zero, then waits 2.1 seconds, long enough for PopupGameOver to
	/// appear, and returns the shown screen.
	/// </summary>
	string GameOver()
	{
		Player.ModifyHealth(-9999);
		return Run("seconds 2.1", "show");
	}

	[Fact]
	public void TheShopSellsTheUpgradesDueByThisWave()
	{
		// The 5765 gold is spent to exactly zero by the five Damage levels and the first
		// Multi-Shot level, which the zero-gold check relies on. The first Damage level costs 15,
		// leaving 5750.
		Player.ModifyStat(Player.Statistics.Gold, 5765);
		string shop = Run("click buttonShop", "show");

		Assert.Contains("popup prefabShopUI(Clone)", shop);
		// Opening the shop pauses the clock; buttonOkay at the end unpauses it.
		Assert.True(Clock.clock.isPaused);
		Assert.Equal(new[] { "Fire Rate", "Damage", "Multi-Shot" }, Rows());
		Assert.Equal("Enemies take more damage", Text(Row("Damage"), "labelDescription"));
		Assert.Equal("15", Price(Row("Damage")).text);
		Assert.Equal("Upgrade 0/5", Text(Row("Damage"), "labelLevel"));

		Click("Damage");
		GameObject damage = Row("Damage");
		Assert.Equal("Upgrade 1/5", Text(damage, "labelLevel"));
		Assert.Equal("75", Price(damage).text);
		// One of five levels fills a fifth of the bar: 1 / 5 = 0.2.
		Assert.Equal(0.2f, damage.transform.FindChild("spriteLevelBarBG").FindChild("spriteLevelBar").GetComponent<UISprite>().fillAmount, 3);
		string screen = Run("show");
		Assert.Contains("labelGold: 5750", screen);
		Assert.Contains("labelGoldShop: 5750", screen);

		// Four more purchases make five of five, so a sixth click finds the button unresponsive.
		for (int i = 0; i < 4; i++) Click("Damage");
		Assert.Equal("MAXED", Price(damage).text);
		Assert.Equal("This upgrade is maxed.", Text(damage, "labelDescription"));
		Assert.Contains("does not respond", Click("Damage"));

		Click("Multi-Shot");
		Assert.Equal(0, Player.GetGold());
		// With no gold left, Fire Rate cannot be bought and its price is drawn in red.
		Assert.Contains("does not respond", Click("Fire Rate"));
		Assert.Equal(Color.red, Price(Row("Fire Rate")).color);

		Assert.DoesNotContain("popup", Run("click buttonOkay", "show"));
		Assert.False(Clock.clock.isPaused);
	}

	[Fact]
	public void TheShopListsNewestUpgradesFirstAndTheSecretShopItsOwnByHighestPrice()
	{
		// At wave 5, seven more upgrades are listed ahead of the wave-1 three. Pierce shows the
		// New label while Max Health does not.
		Battle.waveSystem.SetWave(5);
		Run("click buttonShop");
		Assert.Equal(new[] { "Pierce", "Expansion Slots", "Max Health", "Auto Repair", "Speed", "Reload Rate", "Ammo", "Fire Rate", "Damage", "Multi-Shot" }, Rows());
		Assert.True(Row("Pierce").transform.FindChild("labelNew").gameObject.activeSelf);
		Assert.False(Row("Max Health").transform.FindChild("labelNew").gameObject.activeSelf);
		Run("click buttonOkay");

		// The secret shop's items run in descending price order, checked against the prices below;
		// where prices tie, this order is kept.
		string[] secret = { "Kill Shot", "Hyper Blasters", "Mega Spread", "Explosive Rounds", "Super Side Cannons", "Extra Bomb Slot", "Autofire" };
		// Spawning enemy type 17 on the ship opens the Secret Shop within two frames.
		Battle.enemyManager.SpawnEnemy(17, Find("Player").transform.position);
		string shop = Run("frames 2", "show");
		Assert.Contains("labelTitle: Secret Shop", shop);
		Assert.Equal(secret, Rows());
		Assert.Equal(new[] { 5000, 5000, 5000, 2500, 2500, 250, 25 }, Rows().Select(name => int.Parse(Price(Row(name)).text)).ToArray());
		Run("click buttonOkay");

		// The two wave-bonus argument arrays differ only in their last element. With false,
		// buttonMedium leaves no popup; with true, the card announces the secret shop and the same
		// button opens it.
		Battle.uiManager.CreateWaveBonus(new object[] { 10, 10, 25, 250, 0, 5f, false });
		Assert.DoesNotContain("popup", Run("click buttonMedium", "frames 1", "show"));
		Battle.uiManager.CreateWaveBonus(new object[] { 10, 10, 25, 250, 0, 5f, true });
		Assert.Contains("labelSecretShop: Secret shop found!", Run("frames 1", "show"));
		Run("click buttonMedium", "frames 1");
		Assert.Equal(secret, Rows());
	}

	[Fact]
	public void ExpansionSlotsOpenTheTurretShopAndABoughtTurretFiresMissiles()
	{
		// Expansion Slots is due at wave 5. Until it is bought, buttonExpansionShop is not active,
		// so the first click fails.
		Battle.waveSystem.SetWave(5);
		Player.ModifyStat(Player.Statistics.Gold, 700);
		Assert.Contains("no active object named buttonExpansionShop", Run("click buttonExpansionShop"));
		Run("click buttonShop");
		Click("Expansion Slots");
		Run("click buttonOkay");

		Assert.Contains("popup prefabExpansionShopUI(Clone)", Run("click buttonExpansionShop", "show"));
		Assert.True(Clock.clock.isPaused);
		Assert.Equal(new[] { "Homing Missiles", "Mine Deployer", "Money Generator", "Charge Beam" }, Rows());
		// The first purchase places the turret in slot 0 at level 0. Two more clicks raise it to
		// level 2, which leaves 500 of the 700 gold.
		Click("Homing Missiles");
		Assert.Equal(cConstants.AuxTurrets.HomingMissiles, Battle.auxTurretManager.GetActiveTurret(0));
		Click("Homing Missiles");
		Click("Homing Missiles");
		string shop = Run("show");
		Assert.Equal("Upgrade 2/10", Text(Row("Homing Missiles"), "labelLevel"));
		Assert.Contains("labelGoldShop: 500", shop);
		// With the slot taken, the shop shows Slots full and other turrets' rows have no active
		// buy button.
		Assert.Contains("labelSlotsFull: Slots full", shop);
		Assert.Contains("no active object named buttonBuy", Click("Charge Beam"));

		// The missile is fired once buttonOkay resumes play. Its kill counts toward EnemiesKilled,
		// but missiles add nothing to ShotsFired.
		GameObject enemy = Battle.enemyManager.SpawnEnemy((int)cConstants.Enemies.AsteroidMed, new Vector3(10, 0, 45));
		Run("click buttonOkay", "frames 1");
		Assert.Single(GameObject.FindGameObjectsWithTag("Missile"));
		Run("seconds 1.5");
		Assert.True(enemy == null);
		Assert.Equal(1, Battle.statisticData.statisticData[(int)cConstants.Statistics.EnemiesKilled].value);
		Assert.Equal(0, Battle.statisticData.statisticData[(int)cConstants.Statistics.ShotsFired].value);

		Run("click buttonExpansionShop");
		int gold = Player.GetGold();
		// Selling the level-2 turret refunds 25 gold and empties slot 0, so Slots full goes away.
		Click("Homing Missiles", "buttonSell");
		Assert.Equal(gold + 25, Player.GetGold());
		Assert.Equal(cConstants.AuxTurrets.None, Battle.auxTurretManager.GetActiveTurret(0));
		Assert.DoesNotContain("Slots full", Run("show"));
	}

	[Fact]
	public void TheGeneratorPaysTheBeamGrowsAndFliesMinesSplitAndAMaxedTurretSellsForAQuarter()
	{
		// Two added TurretSlots levels give room for the two turrets held at once, and three times
		// 5975 gold funds three turrets to level 10. The eleventh click in each loop finds no buy
		// button.
		Player.ModifyAttributeLevel(cConstants.Attributes.TurretSlots, 2);
		Player.ModifyStat(Player.Statistics.Gold, 3 * 5975);
		Run("click buttonExpansionShop");
		for (int i = 0; i <= 10; i++) Click("Money Generator");
		for (int i = 0; i <= 10; i++) Click("Charge Beam");
		Assert.Equal("Upgrade 10/10", Text(Row("Charge Beam"), "labelLevel"));
		Assert.False(Row("Charge Beam").transform.FindChild("buttonBuy").gameObject.activeSelf);
		int gold = Player.GetGold();
		// Three seconds of a level-10 Money Generator pay 28 gold.
		Run("click buttonOkay", "seconds 3");
		Assert.Equal(gold + 28, Player.GetGold());

		// Two seconds later the Charge Beam is charging and its scale grows past 1 over the next
		// two seconds. Once fired, it travels 10 units along z in one second.
		Run("seconds 2");
		GameObject beam = GameObject.FindGameObjectWithTag("ChargeShot");
		float charging = beam.transform.localScale.x;
		Run("seconds 2");
		Assert.True(beam.transform.localScale.x > charging && charging > 1);
		Vector3 fired = beam.transform.position;
		Run("seconds 1");
		Assert.Equal(10, beam.transform.position.z - fired.z, 0);

		Run("click buttonExpansionShop");
		gold = Player.GetGold();
		Click("Charge Beam", "buttonSell");
		// A maxed turret sells for a quarter of 5975, which is 1493.75, rounded to 1494.
		Assert.Equal(gold + 1494, Player.GetGold());
		for (int i = 0; i <= 10; i++) Click("Mine Deployer");
		Run("click buttonOkay", "seconds 9");
		// After nine seconds, at least one mine on the field has clusterLevel 1, meaning it has
		// split.
		Assert.Contains(GameObject.FindGameObjectsWithTag("MineProjectile"), mine => mine.GetComponent<MineProjectile>().clusterLevel == 1);
	}

	[Fact]
	public void ANewTurretTakesTheFirstFreeSlotAndTheNextLevelIsPricedAndPaidFor()
	{
		// Each purchase here costs 25 and selling the level-0 Homing Missiles refunds 6, so the
		// player is left with 100 - 25 - 25 + 6 - 25 = 31.
		Player.ModifyAttributeLevel(cConstants.Attributes.TurretSlots, 2);
		Player.ModifyStat(Player.Statistics.Gold, 100);
		Run("click buttonExpansionShop");
		Click("Homing Missiles");
		Click("Charge Beam");
		// With both slots taken, two labelSlotsFull objects exist.
		Assert.Equal(2, Engine.Objects().Count(go => go.name == "labelSlotsFull"));
		Click("Homing Missiles", "buttonSell");
		Click("Mine Deployer");
		// The new Mine Deployer takes the freed slot 0 while Charge Beam stays in slot 1.
		Assert.Equal(cConstants.AuxTurrets.MineDeployer, Battle.auxTurretManager.GetActiveTurret(0));
		Assert.Equal(cConstants.AuxTurrets.ChargeBeam, Battle.auxTurretManager.GetActiveTurret(1));
		Assert.Equal(100 - 25 - 25 + 6 - 25, Player.GetGold());

		// The first Charge Beam upgrade costs 25, taking 31 down to 6. The next level is priced 50
		// and shown red, so the second click is refused and gold and level stay at 6 and 1.
		Click("Charge Beam");
		Assert.Equal("50", Price(Row("Charge Beam")).text);
		Assert.Equal(Color.red, Price(Row("Charge Beam")).color);
		Click("Charge Beam");
		Assert.Equal(6, Player.GetGold());
		Assert.Equal(1, Player.GetAuxTurretLevel(cConstants.AuxTurrets.ChargeBeam));
	}

	[Fact]
	public void AtZeroHealthTheGameOverPopupTotalsTheScoreAndSavesANewBest()
	{
		// Score 120, plus 1000 for wave 1, plus the 25 gold left after the 15-gold Damage level,
		// plus 500 for that one level, gives 120 + 1000 + 25 + 500 = 1645.
		Player.ModifyStat(Player.Statistics.Score, 120);
		Player.ModifyStat(Player.Statistics.Gold, 40);
		Run("click buttonShop");
		Click("Damage");
		Run("click buttonOkay");
		Player.ModifyHealth(-9999);
		// At zero health the shop and bomb buttons are removed and the wave is paused before the
		// popup appears.
		Assert.True(Find("buttonShop") == null && Find("buttonBomb") == null);
		Assert.True(Battle.waveSystem.isPaused);

		string over = Run("seconds 2.1", "show");
		Assert.Contains("popup PopupGameOver(Clone)", over);
		foreach (string label in new[] { "labelScore: 120", "labelWave: 1000", "labelGold: 25", "labelUpgradeBonus: 500", "labelTotal: 1645", "labelNewBest: NEW BEST!", "labelTitleTip: Pro Tip #" })
			Assert.Contains(label, over);
		Assert.Matches("labelTipText: \\w", over);
		// The total is saved as highScore, and after buttonBack the main menu shows it as
		// HI-SCORE.
		Assert.Equal(1645, PlayerPrefs.GetInt("highScore"));

		// Retry reloads sceneBattle with the score reset to 0.
		Assert.Contains("labelScore: 0", Run("click buttonRetry", "frames 1", "show"));
		Assert.Equal("sceneBattle", Application.loadedLevelName);
		Assert.DoesNotContain("PopupGameOver", Run("show"));
		GameOver();
		Assert.Contains("HI-SCORE: 1645", Run("click buttonBack", "seconds 1", "show"));
	}

	[Fact]
	public void TheGameOverBonusesAreScaledByTheHighestPointMultiplier()
	{
		// All bonuses scale by 1.5, the highest multiplier after adding 0.5: wave 3 gives 3 × 1000
		// × 1.5 = 4500, 40 gold gives 60, three levels give 3 × 500 × 1.5 = 2250, and the unscaled
		// score of 100 makes the total 6910.
		Battle.waveSystem.SetWave(3);
		Player.ModifyPointMultiplierMax(0.5f);
		Player.ModifyStat(Player.Statistics.Score, 100, false);
		Player.ModifyStat(Player.Statistics.Gold, 40);
		for (int i = 0; i < 3; i++) Player.ModifyAttributeLevel(cConstants.Attributes.Damage, 1);
		string over = GameOver();

		foreach (string label in new[] { "labelScore: 100", "labelWave: 4500", "labelGold: 60", "labelUpgradeBonus: 2250", "labelTotal: 6910" })
			Assert.Contains(label, over);
	}

	[Fact]
	public void OnlyAHigherTotalIsANewBest()
	{
		// Wave 1 is worth 1000, so 500 gold totals 1500 and sets the best. A retry with no gold
		// totals 1000, and a later 1500 only ties; neither replaces the best.
		Player.ModifyStat(Player.Statistics.Gold, 500);
		Assert.Contains("NEW BEST!", GameOver());
		Run("click buttonRetry", "frames 1");
		string lower = GameOver();
		Assert.Contains("labelTotal: 1000", lower);
		Assert.DoesNotContain("NEW BEST!", lower);
		Run("click buttonRetry", "frames 1");
		Player.ModifyStat(Player.Statistics.Gold, 500);
		string tie = GameOver();
		Assert.Contains("labelTotal: 1500", tie);
		Assert.DoesNotContain("NEW BEST!", tie);
		Assert.Equal(1500, PlayerPrefs.GetInt("highScore"));
	}

	[Fact]
	public void ReachingWaveTwentyUnlocksHardcoreWhereOneCollisionEndsTheGame()
	{
		// Hardcore stays locked at wave 19 and unlocks on reaching wave 20, after which the main
		// menu shows PopupHardcoreMode.
		Assert.DoesNotContain("labelHardcore", Run("show"));
		Battle.waveSystem.SetWave(19);
		Assert.False(PlayerSettings.unlockedHardcore);
		Battle.waveSystem.SetWave(20);
		Assert.Contains("popup PopupHardcoreMode(Clone)", Run("load sceneMainMenu", "seconds 1", "show"));
		Run("click buttonOkay", "click buttonHardcore", "click buttonPlay", "frames 2");

		// The hardcore opening dialog appears even though ignoreDialogs is set, and a single
		// collision with a tiny asteroid takes health to zero.
		string battle = Run("click buttonOkay", "show");
		Assert.Contains("labelHardcore: HARDCORE", battle);
		Assert.Contains("labelDialog: Well, well.", battle);
		Run("click buttonOkay", "click buttonOkay");
		Battle.enemyManager.SpawnEnemy((int)cConstants.Enemies.AsteroidTiny, Find("Player").transform.position);
		Run("frames 2");
		Assert.True(Player.GetHealth() <= 0);
		Assert.Contains("popup PopupGameOver(Clone)", Run("seconds 2.1", "show"));

		Assert.DoesNotContain("popup", Run("click buttonBack", "seconds 1", "show"));
		// A second hardcore game keeps the HARDCORE label but skips the dialog.
		string again = Run("click buttonPlay", "frames 3", "show");
		Assert.Contains("labelHardcore: HARDCORE", again);
		Assert.DoesNotContain("labelDialog", again);
	}

	[Fact]
	public void StatisticsOpenOverGameOverWithTheFourteenCountedValues()
	{
		// One tiny asteroid shot dead, one Damage level for 15 and one Homing Missiles turret for
		// 25 give the counts checked below: 41 gold earned (40 of it granted), 40 spent, and 9999
		// damage taken from GameOver.
		Battle.enemyManager.SpawnEnemy((int)cConstants.Enemies.AsteroidTiny, new Vector3(0, 0, 60));
		Assert.True(ShootNearestEnemy());
		Run("seconds 1");
		Player.ModifyAttributeLevel(cConstants.Attributes.TurretSlots, 1);
		Player.ModifyStat(Player.Statistics.Gold, 40);
		Run("click buttonShop");
		Click("Damage");
		Run("click buttonOkay", "click buttonExpansionShop");
		Click("Homing Missiles");
		Run("click buttonOkay");
		GameOver();
		string stats = Run("click buttonStats", "show");

		Assert.Contains("popup PopupStats(Clone)", stats);
		// The stats popup lists exactly fourteen name rows.
		Assert.Equal(14, stats.Split('\n').Count(line => line.StartsWith("labelStatName: ")));
		foreach (string row in new[] { "Shots Fired: 1", "Shots Hit: 1", "Enemies Killed: 1", "Damage Dealt: 5", "Damage Taken: 9999", "Gold Earned: 41", "Gold Spent: 40", "Points: 2", "Bombs Fired: 0" })
			Assert.Matches("labelStatName: " + row.Replace(": ", "\\r?\\nlabelStatValue: ") + "\\r?\\n", stats);
		// Closing the statistics returns to the game-over popup underneath.
		Assert.Contains("popup PopupGameOver", Run("click buttonOkay", "show"));
	}
}
