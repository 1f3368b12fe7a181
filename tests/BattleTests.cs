/*
 * Covers battle play from the menu's Play button onward: the HUD, saved settings, firing and
 * reloading, bombs, scoring from kills and collisions, enemy paths, a full first wave, item
 * pickups, the multiplier and auto repair, dialogs, options and graphics quality. Most tests call
 * StartQuietBattle, which suppresses the wave dialogs and holds the wave so that the only enemies
 * are those the test spawns. Tests that need the instructions popup or the dialogs start the
 * battle their own way. Results are read from live objects, Player getters, the battle statistics
 * through Stat, and the text Run returns.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	static float Alpha(string name) { return Find(name).GetComponent<UIWidget>().alpha; }

	/// <summary>
	/// Reads one counter from the battle's statistic table, indexed by the enum value.
	/// </summary>
	static int Stat(cConstants.Statistics statistic) { return BattleManager.battleManager.statisticData.statisticData[(int)statistic].value; }

	/// <summary>Into wave 1 with the scripted dialogs off and the wave held, so that only the test's own enemies come.</summary>
	void StartQuietBattle()
	{
		PlayerPrefs.SetString("ignoreDialogs", "True");
		Restart();
		StartBattle();
		BattleManager.battleManager.waveSystem.PauseWave();
	}

	[Fact]
	public void TheBattleStartsOnWaveOneWithAFreshHud()
	{
		string screen = Run("seconds 1", "click buttonPlay", "frames 1", "show");

		foreach (string label in new[] { "labelScore: 0", "labelGold: 0", "labelAmmo: 50", "labelMultiplier: 1", "labelWaveNumber: 1", "labelWaveIntro: Begin Wave 1", "popup PopupInterface(Clone)" })
			Assert.Contains(label, screen);
		Assert.DoesNotContain("HARDCORE", screen);
		// Three of the four bomb icons are lit, one for each starting bomb.
		Assert.Equal(new[] { 1f, 1f, 1f, 0f }, new[] { "iconBomb1", "iconBomb2", "iconBomb3", "iconBomb4" }.Select(Alpha));
		// The instructions popup holds the clock paused until buttonOkay is clicked.
		Assert.True(Clock.clock.isPaused);
		Assert.True(Find("cameraMain").GetComponent<GlowEffect>().enabled);
		Assert.NotNull(Find("buttonReload"));
		Assert.Null(Find("buttonReloadFlipScreen"));

		Assert.DoesNotContain("popup", Run("click buttonOkay", "seconds 0.5", "show"));
		Assert.False(Clock.clock.isPaused);
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);
	}

	[Fact]
	public void HiddenInstructionsStartTheBattleWithoutThePopupAndSavedSettingsApply()
	{
		// The preferences are written before Restart so the new session reads them. Hidden
		// instructions skip the popup, a flipped screen sets scrollDirection to -1 and shows the
		// flipped reload button, and quality 0.5 turns glow off.
		PlayerPrefs.SetString("hideInstructions", "True");
		PlayerPrefs.SetString("flipScreen", "True");
		PlayerPrefs.SetFloat("gfxQuality", 0.5f);
		Restart();

		Assert.DoesNotContain("popup", Run("seconds 1", "click buttonPlay", "frames 1", "show"));
		Assert.False(Clock.clock.isPaused);
		Assert.False(Find("cameraMain").GetComponent<GlowEffect>().enabled);
		Assert.NotNull(Find("buttonReloadFlipScreen"));
		Assert.Equal(-1f, BattleManager.battleManager.scrollDirection);
	}

	[Fact]
	public void AClickFiresAtThePointerAndBulletsVanishPastTheirRange()
	{
		StartQuietBattle();
		// The turret turns toward the pointer. The pointer ray is cut with the horizontal plane
		// through the turret, and the direction to that point must match the turret's forward
		// within 0.01.
		Run("mouse 600 700");
		Transform turret = Find(cConstants.TURRET).transform;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		float distance;
		new Plane(Vector3.up, turret.position).Raycast(ray, out distance);
		Assert.True(Vector3.Distance((ray.GetPoint(distance) - turret.position).normalized, turret.rotation * Vector3.forward) < 0.01f);

		// One click fires one bullet for one ammo. An immediate second click fires nothing, so
		// ammo stays at 49.
		Run("press", "release");
		Assert.Equal(49, Player.GetAmmo());
		Assert.Single(GameObject.FindGameObjectsWithTag("Bullet"));
		Assert.Equal(1, Stat(cConstants.Statistics.ShotsFired));
		Run("press", "release");
		Assert.Equal(49, Player.GetAmmo());

		// Two extra NumShots levels make one click fire three bullets for a single ammo. That
		// gives four bullets and four ShotsFired in total, and all of them are gone three seconds
		// later.
		Player.ModifyAttributeLevel(cConstants.Attributes.NumShots, 2);
		Run("seconds 0.5", "press", "release");
		Assert.Equal(48, Player.GetAmmo());
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Bullet").Length);
		Assert.Equal(4, Stat(cConstants.Statistics.ShotsFired));
		Assert.Contains("Bullet: 0", Run("seconds 3", "count Bullet"));
	}

	[Fact]
	public void SideCannonsFireEveryTwoSecondsOnceBought()
	{
		StartQuietBattle();
		// Two levels activate the right gun mount and the cannon model. Two seconds in, a click
		// fires two side bullets, and 0.6 seconds later no more have been added.
		Player.ModifyAttributeLevel(cConstants.Attributes.SideCannons, 1);
		Player.ModifyAttributeLevel(cConstants.Attributes.SideCannons, 1);
		Assert.True(Find("anchor_GunMountRight") != null && Find("cannon_level0").transform.FindChild("cannon").gameObject.activeSelf);

		Run("mouse 384 900", "seconds 2", "press", "release");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("BulletSide").Length);
		Run("seconds 0.6", "press", "release");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("BulletSide").Length);
	}

	[Fact]
	public void ReloadRefillsTheClipAfterTheReloadTime()
	{
		StartQuietBattle();
		// With 10 of 50 ammo, the reload takes longer than 1.5 and less than 2.1 seconds. At 1.5
		// the ammo is unchanged and the reload indicator is visible; at 2.1 the clip is full and
		// the indicator is hidden.
		Player.ModifyAmmo(10, true);
		Run("key R", "seconds 1.5");
		Assert.Equal(10, Player.GetAmmo());
		Assert.Equal(1f, Find(cConstants.RELOADPREFAB).GetComponent<UIWidget>().alpha);
		Run("seconds 0.6");
		Assert.Equal(50, Player.GetAmmo());
		Assert.Equal(0f, Find(cConstants.RELOADPREFAB).GetComponent<UIWidget>().alpha);

		// The reload button and holding fire on an empty clip also reload, which makes three
		// reloads in all.
		Player.ModifyAmmo(3, true);
		Run("click buttonReload", "seconds 2.1");
		Assert.Equal(50, Player.GetAmmo());

		Player.ModifyAmmo(0, true);
		Run("mouse 384 900", "press", "seconds 2.1", "release");
		Assert.Equal(50, Player.GetAmmo());
		Assert.Equal(3, Stat(cConstants.Statistics.ReloadCount));
	}

	[Fact]
	public void BombsAreSpentOneASecondNotBelowZeroAndKillWhatTheyTouch()
	{
		StartQuietBattle();
		// Enemy type 1 at z 45 is killed by the bomb blast.
		GameObject enemy = BattleManager.battleManager.enemyManager.SpawnEnemy(1, new Vector3(0, 0, 45));
		Vector3 cameraRest = Find("cameraMain").transform.position;

		// Each bomb removes one of the three, dims its icon to 0.2 and shakes the camera. A second
		// bomb within a second is ignored.
		Run("key B", "frames 10");
		Assert.Equal(2, Player.GetBombs());
		Assert.Equal(0.2f, Alpha("iconBomb3"), 3);
		Assert.NotEqual(cameraRest, Find("cameraMain").transform.position);
		Run("click buttonBomb");
		Assert.Equal(2, Player.GetBombs());
		// After the ignored click, the click one second later leaves 1 bomb and the B 1.1 seconds
		// after that leaves 0. The last B and click find none, so BombsFired is 3 and the button
		// is disabled.
		Run("seconds 1", "click buttonBomb", "seconds 1.1", "key B", "seconds 1.1", "key B", "click buttonBomb");
		Assert.Equal(0, Player.GetBombs());
		Assert.False(Find("buttonBomb").GetComponent<UIButton>().enabled);
		Assert.Equal(3, Stat(cConstants.Statistics.BombsFired));

		Assert.True(enemy == null);
		Assert.True(Player.GetScore() > 0);
		Run("seconds 1");
		Assert.Equal(cameraRest, Find("cameraMain").transform.position);
	}

	[Fact]
	public void ABulletDamagesAndKillsForPointsTimesTheMultiplierAndGold()
	{
		StartQuietBattle();
		// With the ship multiplier set to 1, enemy type 3 at z 40 is shot every half second until
		// it dies: three hits, 25 damage, 8 points, 3 gold and one wave kill.
		Player.ModifyPointMultiplierMax(1, false);
		Player.SetPointShipMultiplier(1, false);
		GameObject enemy = BattleManager.battleManager.enemyManager.SpawnEnemy(3, new Vector3(0, 0, 40));
		Run("frames 1");
		while (enemy != null && ShootNearestEnemy()) Run("seconds 0.5");

		Assert.Equal(25, Stat(cConstants.Statistics.DamageDealt));
		Assert.Equal(1, Stat(cConstants.Statistics.EnemiesKilled));
		Assert.Equal(8, Player.GetScore());
		Assert.Equal(3, Player.GetGold());
		Assert.Equal(1, BattleManager.battleManager.waveSystem.waveKillCounter);
		Assert.Equal(3, Stat(cConstants.Statistics.ShotsHit));
		Assert.Contains("labelScore: 8", Run("show"));
	}

	[Fact]
	public void AnEnemyThatRamsTheShipDealsCappedDamageResetsTheMultiplierAndGivesNothing()
	{
		StartQuietBattle();
		Player.ModifyPointMultiplierMax(2, false);
		Player.SetPointShipMultiplier(1, false);
		// Enemy type 5 spawned at z 8 reaches the ship within three frames. Its 30 damage leaves
		// 120 of the 150 the ship starts with; it is removed with no score and the multiplier
		// drops to 1.
		BattleManager.battleManager.enemyManager.SpawnEnemy(5, new Vector3(0, 0, 8));
		Run("frames 3");

		Assert.Equal(120, Player.GetHealth());
		Assert.Equal(1f, Player.GetPointShipMultiplier());
		Assert.Equal(0, Player.GetScore());
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Equal(30, Stat(cConstants.Statistics.DamageTaken));

		// The HP bar turns red half a second after the hit and is back to white one second later.
		UIWidget hpBar = Find("spriteHP").GetComponent<UIWidget>();
		Run("seconds 0.5");
		Assert.True(hpBar.color.g < 0.5f, "the HP bar flashes red");
		Run("seconds 1");
		Assert.Equal(Color.white, hpBar.color);
	}

	[Fact]
	public void EnemiesThatLeaveTheFieldAreRemovedWithoutCredit()
	{
		StartQuietBattle();
		// Spawned at x -35, enemy type 1 leaves within four seconds and is removed;
		// activeWaveEnemies returns to 0 and no score is given.
		BattleManager.battleManager.enemyManager.SpawnEnemy(1, new Vector3(-35, 0, 20));
		Run("seconds 4");

		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Equal(0f, BattleManager.battleManager.waveSystem.activeWaveEnemies);
		Assert.Equal(0, Player.GetScore());
	}

	[Fact]
	public void PiratesShootTheShip()
	{
		StartQuietBattle();
		GameObject pirate = BattleManager.battleManager.enemyManager.SpawnEnemy(7, new Vector3(0, 0, 60));
		// With its EnemyUnit disabled, pirate type 7 still fires, dealing two damage in four
		// seconds (150 down to 148).
		pirate.GetComponent<EnemyUnit>().enabled = false;
		Run("seconds 4");

		Assert.Equal(148, Player.GetHealth());
		Assert.Equal(2, Stat(cConstants.Statistics.DamageTaken));
	}

	[Fact]
	public void ScriptedSequencesFollowTheirPatternsMirroredReversedAndPingPong()
	{
		StartQuietBattle();
		EnemyManager enemies = BattleManager.battleManager.enemyManager;
		// Each unit runs pattern 19 over 4 seconds, and offsetGrowth shifts each later index by 5
		// on x. After one second the plain unit is near the second waypoint and the reversed one
		// near pattern[3]. The mirrored unit at index 1 sits at the negated x plus 5, so a plain x
		// of 3 gives 2. The ping-pong path starts and ends at the last point's x, and after 4.1
		// seconds no unit is still on a path.
		Vector3[] pattern = enemies.movementPatterns[19].waypoints.ToArray();
		EnemyUnit plain = enemies.SpawnEnemy(1).GetComponent<EnemyUnit>();
		EnemyUnit mirrored = enemies.SpawnEnemy(1).GetComponent<EnemyUnit>();
		EnemyUnit reversed = enemies.SpawnEnemy(1).GetComponent<EnemyUnit>();
		EnemyUnit pingPong = enemies.SpawnEnemy(1).GetComponent<EnemyUnit>();
		SequenceDef sequence = new SequenceDef { movePattern = 19, offsetGrowth = new Vector3(5, 0, 0) };
		plain.PutOnPath(sequence, 0, 4f);
		mirrored.PutOnPath(sequence, 1, 4f, true);
		reversed.PutOnPath(sequence, 0, 4f, false, true);
		pingPong.PutOnPath(sequence, 0, 4f, false, false, true);
		Run("seconds 1");

		Assert.True(Vector3.Distance(plain.transform.position, pattern[1]) < 1f);
		Assert.Equal(-plain.transform.position.x + 5, mirrored.transform.position.x, 1);
		Assert.Equal(plain.transform.position.z, mirrored.transform.position.z, 1);
		Assert.True(Vector3.Distance(reversed.transform.position, pattern[3]) < 1f);
		Assert.Equal(pattern[pattern.Length - 1].x, pingPong.myWayPoints[0].x);
		Assert.Equal(pattern[pattern.Length - 1].x, pingPong.myWayPoints[pattern.Length - 1].x);

		Run("seconds 3.1");
		Assert.Equal(0, GameObject.FindGameObjectsWithTag("Enemy").Count(e => e.GetComponent<EnemyUnit>().onPath));
	}

	[Fact]
	public void WaveOneSpawnsItsEnemiesAndItsSequenceThenEndsWithTheBonusCard()
	{
		StartQuietBattle();
		WaveSystem waves = BattleManager.battleManager.waveSystem;
		// Resuming lets wave 1 run, and by 20 seconds a sequence enemy is on its path. The loop
		// then polls for the bonus card for up to 60 more seconds.
		waves.ResumeWave();
		Run("seconds 20");
		Assert.Contains(GameObject.FindGameObjectsWithTag("Enemy"), e => e.GetComponent<EnemyUnit>().onPath);

		for (int second = 0; second < 60 && Find("prefabWaveBonus(Clone)") == null; second++) Run("seconds 1");
		string card = Run("show");
		Assert.Contains("labelTitle: WAVE COMPLETE!", card);
		Assert.True(waves.waveSpawnCounter > 8);
		// No enemies were shot, so the card reads 0 kills out of the wave's spawn count, with no
		// points or gold.
		Assert.Contains("labelEnemies: Enemies Killed: 0/" + waves.waveSpawnCounter, card);
		Assert.Contains("labelTime: Time Left: ", card);
		Assert.Contains("labelPoints: +0 Points", card);
		Assert.Contains("labelGold: +0 Gold", card);
		Assert.Contains("labelEncouragement: Acceptable.", card);
		Assert.True(waves.isPaused);

		// buttonMedium removes the card and starts wave 2 unpaused.
		string next = Run("click buttonMedium", "frames 1", "show");
		Assert.Contains("labelWaveIntro: Begin Wave 2", next);
		Assert.Contains("labelWaveNumber: 2", next);
		Assert.False(waves.isPaused);
		Assert.Null(Find("prefabWaveBonus(Clone)"));
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);
	}

	[Fact]
	public void DroppedItemsGiveWhatTheySayWithALabel()
	{
		StartQuietBattle();
		ItemManager items = BattleManager.battleManager.itemManager;
		// Ammo 5 plus the Small Ammo item 18 gives 20.
		Player.ModifyAmmo(5, true);
		items.SpawnItem(18, 0, 20);
		Assert.Contains("Item: 1", Run("seconds 1", "count Item"));
		Assert.Contains("prefabLabelItem(Clone): Small Ammo", Run("seconds 0.5", "show"));
		Assert.Equal(20, Player.GetAmmo());

		items.SpawnItem(4, 0, 10);
		Assert.Contains(": Damage Upgraded!", Run("seconds 0.5", "show"));
		// Item 4 raises Damage to 1. After five more levels put Damage at its top, the same item
		// only reports MAXED. Item 25 gives 100 gold, and the four pickups are counted.
		Assert.Equal(1, (int)Player.GetAttribute(cConstants.Attributes.Damage, true));
		Player.ModifyAttributeLevel(cConstants.Attributes.Damage, 5);
		items.SpawnItem(4, 0, 10);
		Assert.Contains(": Damage MAXED!", Run("seconds 0.5", "show"));
		items.SpawnItem(25, 0, 10);
		Assert.Contains(": Big Cash", Run("seconds 0.5", "show"));
		Assert.Equal(100, Player.GetGold());
		Assert.Equal(4, Stat(cConstants.Statistics.ItemPickups));
		// The pickup labels are gone two seconds later.
		Run("seconds 2");
		Assert.Null(Find("prefabLabelItem(Clone)"));
	}

	[Fact]
	public void TheMultiplierClimbsToItsMaximumAndAutoRepairHeals()
	{
		StartQuietBattle();
		// The wave is resumed so the multiplier climbs: 1.1 after 2.1 seconds, then capped at 1.25
		// (1 plus the 0.25 added) after 8.1 seconds. KillEnemies then clears the spawned wave so
		// that no hit disturbs the health checks.
		BattleManager.battleManager.waveSystem.ResumeWave();
		Player.ModifyPointMultiplierMax(0.25f, false);
		Run("seconds 2.1");
		Assert.Equal(1.1f, Player.GetPointShipMultiplier());
		Run("seconds 6");
		Assert.Equal(1.25f, Player.GetPointShipMultiplier());
		BattleManager.battleManager.enemyManager.KillEnemies();
		Player.ModifyHealth(-20);
		Player.ModifyHealth(20);
		// Without AutoRepair the repair sprite stays hidden. Five levels show it at 0.25 alpha;
		// after a 20-damage hit it lights fully, and one second restores 3 health, from 130 to
		// 133.
		Assert.Equal(0f, Find("spriteRepair").GetComponent<UISprite>().alpha);

		Player.ModifyAttributeLevel(cConstants.Attributes.AutoRepair, 5);
		Assert.Equal(0.25f, Find("spriteRepair").GetComponent<UISprite>().alpha);
		Player.ModifyHealth(-20);
		Run("seconds 1");
		Assert.Equal(1f, Find("spriteRepair").GetComponent<UISprite>().alpha);
		Assert.Equal(133, Player.GetHealth());
	}

	[Fact]
	public void WaveDialogsPauseAndPageAndChain()
	{
		// Without ignoreDialogs set here, the opening dialog appears after about a second and
		// pauses the clock. Three Okay clicks page through to its end.
		StartBattle();
		Run("seconds 1.1");
		Assert.True(Clock.clock.isPaused);
		Assert.Contains("Hey you must be the new guy", Run("show"));
		Assert.Contains("I've been with Star Defense Force", Run("click buttonOkay", "show"));
		Assert.Contains("Anywho, the last guy", Run("click buttonOkay", "show"));
		Assert.DoesNotContain("labelDialog", Run("click buttonOkay", "show"));
		Assert.False(Clock.clock.isPaused);
	}

	[Fact]
	public void OptionsPauseAndResumeAndRestartAsksFirst()
	{
		StartQuietBattle();
		// The options popup pauses the clock. Restart asks first: No keeps the level running, and
		// Yes reloads sceneBattle with its time reset.
		Run("click buttonOptions");
		Assert.True(Clock.clock.isPaused);
		Assert.NotNull(Find("buttonRestart"));
		Run("click buttonOkay");
		Assert.False(Clock.clock.isPaused);

		Run("seconds 3", "click buttonOptions", "click buttonRestart");
		Assert.Contains("labelText: Are you sure you want to restart?", Run("show"));
		Run("click buttonNo");
		Assert.Null(Find("PopupConfirmation(Clone)"));
		Assert.NotEqual(0f, Time.timeSinceLevelLoad);

		Run("click buttonRestart", "click buttonYes", "frames 1");
		Assert.Equal("sceneBattle", Application.loadedLevelName);
		Assert.True(Time.timeSinceLevelLoad < 0.1f);
	}

	[Fact]
	public void FlippingTurnsTheCameraAndSwapsTheReloadButtonsAndQualitySwitchesEffects()
	{
		StartQuietBattle();
		Run("click buttonOptions", "click buttonFlipScreen");
		// Flipping turns the camera to Euler (85, 0, 180), checked by its up vector, and swaps the
		// reload buttons. Quality 0.5 disables motion blur and gives bullets a tracer but no
		// light, and setting gfxQuality back to 1 enables glow again.
		Assert.True(Vector3.Distance(Find("cameraMain").transform.rotation * Vector3.up, Quaternion.Euler(85, 0, 180) * Vector3.up) < 0.01f);
		Assert.Null(Find("buttonReload"));
		Assert.NotNull(Find("buttonReloadFlipScreen"));

		Run("slide sliderGraphics 0.5", "click buttonOkay", "press", "release");
		Assert.False(Find("cameraMain").GetComponent<MotionBlur>().enabled);
		GameObject bullet = GameObject.FindGameObjectWithTag("Bullet");
		Assert.False(bullet.transform.FindChild("light").gameObject.activeSelf);
		Assert.True(bullet.transform.FindChild("tracer").gameObject.activeSelf);
		PlayerSettings.SetKey(PlayerSettings.PlayerKey.gfxQuality, 1f);
		Assert.True(Find("cameraMain").GetComponent<GlowEffect>().enabled);
	}
}
