/*
 * Checks the debug build's keys and buttons, the free and paid builds, menu scaling and the
 * title's motion, and the per-frame components on battle objects. The debug test sets
 * cConstants.debugMode and the platform test sets cConstants.platform before Restart, so the
 * restarted game starts in that mode. Assertions drive the game through Run commands and read live
 * objects or the returned text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildsAndComponentsTests : GameTest
{
	static bool AllLevels(int level)
	{
		// True only when each attribute index below attributeCount reads the given level; Equals
		// and Minus move all of them together.
		return Enumerable.Range(0, cConstants.attributeCount).All(i => Player.GetAttribute((cConstants.Attributes)i, true) == level);
	}

	[Fact]
	public void TheDebugBuildShowsItsLabelsAndButtonsAndEveryKeyWorks()
	{
		cConstants.debugMode = true;
		Restart();
		// The menu buttons Test and Test1 log an achievement id and, after confirmation, a stats
		// reset.
		Assert.Contains("achieve_score_10000", Run("seconds 1", "click Test"));
		Assert.Contains("Stats reset", Run("click Test1", "click buttonYes"));
		PlayerPrefs.SetString("ignoreDialogs", "True");
		StartBattle();
		string screen = Run("seconds 1", "show");
		Assert.Contains("labelFPS: FPS 60.00", screen);
		Assert.Contains("labelWavetime: WT: 1/30", screen);

		// Each debug key is checked by its effect. Equals and Minus move every attribute up and
		// down a level, P toggles and reports True then False, G gives 1000 gold, and the arrow
		// keys step the wave and the player and enemy time scales.
		Assert.Contains("Upgraded.", Run("key Equals"));
		Assert.True(AllLevels(1));
		Run("key Minus");
		Assert.True(AllLevels(0));
		Assert.Contains("True", Run("key P"));
		Assert.Contains("False", Run("key P"));
		Assert.Contains("labelGold: 1000", Run("key G", "show"));
		Assert.Contains("labelWaveNumber: 3", Run("key UpArrow", "key UpArrow", "show"));
		Assert.Contains("labelWaveNumber: 2", Run("key DownArrow", "show"));
		Run("key RightArrow");
		Assert.Equal(1.1f, Clock.clock.masterPlayerTime, 3);
		Run("key LeftArrow", "key LeftArrow");
		Assert.Equal(0.9f, Clock.clock.masterEnemyTime, 3);
		// Alpha1 spawns item 1, Alpha2 and Alpha0 together restore bombs and turn on autofire and
		// Pierce, Z replays the opening dialog, X and C pause and resume the wave, Q opens the
		// Secret Shop and S opens the stats.
		Assert.Contains("Item Spawned - 2", Run("key Alpha1"));
		Assert.Equal(1, GameObject.FindGameObjectsWithTag("Item").Single().GetComponent<ItemUnit>().itemID);
		Player.ModifyBombs(-3);
		Run("key Alpha2", "key Alpha0");
		Assert.Equal(Player.maxBombs, Player.GetBombs());
		Assert.True(Player.GetAutofire());
		Assert.Equal(1, Player.GetAttribute(cConstants.Attributes.Pierce, true));
		Assert.Contains("labelDialog: Hey you must be the new guy", Run("key Z", "show"));
		Assert.DoesNotContain("labelDialog", Run("click buttonOkay", "click buttonOkay", "click buttonOkay", "show"));
		Run("key X");
		Assert.True(BattleManager.battleManager.waveSystem.isPaused);
		Run("key C");
		Assert.False(BattleManager.battleManager.waveSystem.isPaused);
		Assert.Contains("labelTitle: Secret Shop", Run("key Q", "frames 1", "show"));
		Assert.Contains("popup PopupStats(Clone)", Run("click buttonOkay", "key S", "show"));
		// The Cheat button takes gold from 1000 to 2000 and the wave from 2 to 3.
		screen = Run("click buttonOkay", "click buttonCheat", "show");
		Assert.Contains("labelGold: 2000", screen);
		Assert.Contains("labelWaveNumber: 3", screen);

		// K ends the game. After a retry, Alpha4 stops the next K from bringing health to zero.
		Assert.Contains("popup PopupGameOver(Clone)", Run("key K", "seconds 3", "show"));
		Run("click buttonRetry", "frames 2", "click buttonOkay", "key Alpha4", "key K");
		Assert.True(Player.GetHealth() > 0);
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);
	}

	/// <summary>Per-platform enabling included: the store link shows on free only, the portal object on neither.</summary>
	[Fact]
	public void FreeAndPaidBuildsMakeNoPortalCallsAndOnlyFreeCallsOutAtTheWaveLimit()
	{
		// Both builds run in one test, each pass setting the platform and restarting. log collects
		// every Run output of a pass so one check can show that no text containing External
		// appeared. Only the free build shows buttonAppstore and, on IncrementWave from
		// freeWaveLimit - 1, PopupPremiumCallout, which is closed before the ship is destroyed.
		PlayerPrefs.SetString("ignoreDialogs", "True");
		foreach (cConstants.Platform platform in new[] { cConstants.Platform.free, cConstants.Platform.paid })
		{
			bool free = platform == cConstants.Platform.free;
			cConstants.platform = platform;
			Restart();
			string log = Run("seconds 1");
			Assert.NotNull(Find("buttonHighScores"));
			Assert.Null(Find("Kongregate"));
			Assert.Equal(free, Find("buttonAppstore") != null);

			log += Run("click buttonPlay", "frames 2", "click buttonOkay");
			BattleManager.battleManager.waveSystem.SetWave(cConstants.freeWaveLimit - 1);
			Assert.DoesNotContain("popup", Run("show"));
			log += Run("send GameManagers IncrementWave", "show");
			Assert.Equal(free, log.Contains("popup PopupPremiumCallout(Clone)"));
			if (free) Run("click buttonOkay");
			Player.ModifyHealth(-9999);
			log += Run("seconds 3", "show");
			Assert.Contains("popup PopupGameOver(Clone)", log);
			Assert.DoesNotContain("External", log);
		}
	}

	[Fact]
	public void TheMenuScalesToTheScreenAndItsTitleMovesAndRotates()
	{
		// The menu root is scaled by assetToScale. At 0.6 seconds the title is at x 1, tilted 18
		// degrees about x, and it reaches x 0 by 2.1 seconds.
		Transform title = Find("title").transform;
		Run("frames 1", "seconds 0.6");

		Assert.Equal(cConstants.assetToScale, Find("MainMenu").transform.localScale.x);
		Assert.Equal(1f, title.localPosition.x, 3);
		Assert.Equal(Quaternion.Euler(18, 0, 0).x, title.localRotation.x, 3);
		Run("seconds 1.5");
		Assert.Equal(0f, title.localPosition.x, 3);
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);
	}

	[Fact]
	public void BattleComponentsScrollRotateScaleFadeFollowAndRemove()
	{
		PlayerPrefs.SetString("ignoreDialogs", "True");
		Restart();
		StartBattle();
		Assert.Equal(cConstants.assetToScale, Find("HUD").transform.localScale.x);
		Material background = Find("background").renderer.material;
		float offset = background.mainTextureOffset.y;
		GameObject rock = BattleManager.battleManager.enemyManager.SpawnEnemy(1, new Vector3(30, 0, 10));
		GameObject item = BattleManager.battleManager.itemManager.SpawnItem(1, -30, 60);
		Transform rockMesh = rock.transform.FindChild(cConstants.ENEMYMESH), itemMesh = item.transform.FindChild("itemMesh");
		// Enemy meshes get a scale between 0.8 and 1.2 that is not uniform 1. Rocks spin about x
		// and items about y.
		Assert.InRange(rockMesh.localScale.x, 0.8f, 1.2f);
		Assert.NotEqual(Vector3.one, rockMesh.localScale);
		Run("frames 1");
		float rockTurn = rockMesh.localRotation.x, itemTurn = itemMesh.localRotation.y;
		Run("frames 10");
		Assert.NotEqual(rockTurn, rockMesh.localRotation.x);
		Assert.NotEqual(itemTurn, itemMesh.localRotation.y);
		// Eleven frames pass before this check, one plus ten, at 1/60 second each while the
		// background scrolls 0.25 per second, so the offset falls by 11 × 0.25 / 60 ≈ 0.0458.
		Assert.Equal(offset - 11 * 0.25f / 60, background.mainTextureOffset.y, 4);

		// An item at z 3 is picked up at once and labelled Fire Rate Upgraded!, and zero damage
		// flagged as critical still shows Critical!. The item label rises and fades, and both it
		// and the explosion effect are gone 2.5 seconds later.
		BattleManager.battleManager.itemManager.SpawnItem(1, 0, 3);
		rock.GetComponent<EnemyUnit>().TakeDamage(0, true, true);
		string screen = Run("frames 1", "show");
		Assert.Contains("prefabLabelItem(Clone): Fire Rate Upgraded!", screen);
		Assert.Contains("prefabLabelCritical(Clone): Critical!", screen);
		GameObject label = GameObject.Find("prefabLabelItem(Clone)");
		float height = label.transform.position.y;
		FXManager.fxManager.PlayEffect(FXManager.FXList.Explosion, Vector3.zero, Quaternion.identity);
		Run("seconds 1");
		Assert.True(label.transform.position.y > height);
		Assert.True(label.renderer.material.color.a < 1);
		Assert.NotNull(Find("effect_explode(Clone)"));
		Run("seconds 1.5");
		Assert.DoesNotContain("Critical!", Run("show"));
		Assert.Null(Find("prefabLabelItem(Clone)"));
		Assert.Null(Find("effect_explode(Clone)"));

		// A shot toward the left edge of the screen is removed once it leaves the field, with its
		// last position between x -56 and -50.
		Run("mouse 0 300", "press", "release");
		GameObject shot = GameObject.FindGameObjectWithTag("Bullet");
		Vector3 last = shot.transform.position;
		for (; shot != null; Run("frames 1")) last = shot.transform.position;
		Assert.InRange(last.x, -56f, -50f);

		// Moving the viewportTopLeft marker makes cameraViewport's rect follow its screen
		// position: the left edge at x / width and the top at y / height.
		Transform topLeft = Find("viewportTopLeft").transform;
		topLeft.position += new Vector3(-10, 0, 10);
		Run("frames 1");
		Vector3 corner = Camera.main.WorldToScreenPoint(topLeft.position);
		Rect rect = Find("cameraViewport").camera.rect;
		Assert.Equal(corner.x / Screen.width, rect.x, 4);
		Assert.Equal(corner.y / Screen.height, rect.y + rect.height, 4);
	}
}
