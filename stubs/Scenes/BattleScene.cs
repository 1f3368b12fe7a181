// Stand-in for the battle scene (sceneBattle): see SceneLibrary.cs. The field is the aligner's
// bounds, x -40..40 and z -5..95 at height 0: enemies come in at the far (high z) edge and fly
// towards the ship near z 0; the main camera looks down on it from above.
using UnityEngine;

namespace Scenes
{
	static class BattleScene
	{
		public static void Build()
		{
			GameObject uiCamera = Make.CommonParts();
			HudLinks ui = Hud(Make.Object("HUD", uiCamera));

			Make.Object("Clock").AddComponent<Clock>();
			Make.Object("PrefabManager").AddComponent<PrefabManager>();
			Make.Object("FXManager").AddComponent<FXManager>();

			GameObject cameraMain = Make.Object("cameraMain", null, "MainCamera");
			cameraMain.AddComponent<Camera>();
			cameraMain.AddComponent<GlowEffect>();
			cameraMain.AddComponent<MotionBlur>();
			foreach (string name in new[] { "cameraBG", "cameraBG-Top", "cameraBG-Optimized" })
				Make.Object(name).AddComponent<Camera>();
			GameObject viewport = Make.Object("cameraViewport");
			viewport.AddComponent<Camera>();
			UIViewport follow = viewport.AddComponent<UIViewport>();
			follow.topLeft = Make.Object("viewportTopLeft").At(-20, 0, 60).transform;
			follow.bottomRight = Make.Object("viewportBottomRight").At(20, 0, 20).transform;

			Make.Mesh(cConstants.ALIGNER, null).At(0, 0, 45).Scaled(80, 1, 100);
			Make.Mesh("background", null).At(0, -20, 45).Scaled(120, 1, 160).AddComponent<BackgroundScroll>();

			PlayerShip();
			Make.Object(cConstants.AUXTURRETMANAGER).AddComponent<AuxTurretManager>();
			Make.Object(cConstants.AUXTURRETSLOT + "0").At(-14, 0, 4);
			Make.Object(cConstants.AUXTURRETSLOT + "1").At(14, 0, 4);
			Patterns();
			Destroyer("destroyerBottom", 0, -25, new Vector3(100, 50, 10));
			Destroyer("destroyerLeft", -60, 45, new Vector3(10, 50, 200));
			Destroyer("destroyerRight", 60, 45, new Vector3(10, 50, 200));

			GameObject managers = Make.Object(cConstants.GAMEMANAGERS);
			managers.AddComponent<BattleManager>();
			managers.AddComponent<EnemyManager>();
			managers.AddComponent<WaveSystem>();
			UIManager uiManager = managers.AddComponent<UIManager>();
			uiManager.dialogCmp = Make.Asset("Prefabs/prefabDialogCmp");
			uiManager.dialogCmpReverse = Make.Asset("Prefabs/prefabDialogCmpReverse");
			uiManager.buttonExpansionShop = ui.buttonExpansionShop;
			uiManager.clickShield = ui.clickShield;
			uiManager.labelFPS = ui.labelFPS;
			uiManager.labelWavetime = ui.labelWavetime;
			managers.AddComponent<ItemManager>();
			managers.AddComponent<InputManager>().myCursor = new Texture2D();
		}

		/// <summary>The objects of the display that UIManager takes as inspector links.</summary>
		sealed class HudLinks
		{
			public GameObject buttonExpansionShop, clickShield, labelFPS, labelWavetime;
		}

		static HudLinks Hud(GameObject hud)
		{
			hud.AddComponent<UIPanel>();
			hud.AddComponent<AutoScaleToRes>();
			foreach (string label in new[] { cConstants.SCORELABEL, cConstants.GOLDLABEL, cConstants.AMMOLABEL, cConstants.MULTIPLIERLABEL, cConstants.WAVELABEL })
				Make.Label(label, hud);
			Make.Label("labelHardcore", hud, "HARDCORE");
			GameObject bombs = Make.Object("bombContainer", hud);
			bombs.AddComponent<UIWidget>();
			for (int i = 1; i <= 4; i++) Make.Sprite("iconBomb" + i, bombs);
			GameObject bomb = Make.Button<ButtonBomb>("buttonBomb", hud, false).gameObject;
			bomb.AddComponent<UIButton>();
			bomb.AddComponent<UIButtonScale>();
			Make.Button<ButtonShop>("buttonShop", hud, false);
			Make.Button<ButtonReload>("buttonReload", hud, false);
			Make.Button<ButtonReload>("buttonReloadFlipScreen", hud, false);
			Make.Button<ButtonOptions>("buttonOptions", hud);
			Make.Sprite("spriteHP", hud);
			Make.Sprite("spriteHPFrame", hud);
			Make.Sprite("spriteWaveTimer", hud);
			Make.Sprite("spriteRepair", hud).gameObject.AddComponent<TweenRotation>();
			GameObject reload = Make.Sprite(cConstants.RELOADPREFAB, hud).gameObject;
			Make.Sprite("spriteReloadBar", reload);
			reload.AddComponent<ReloadCmp>();
			Make.Sprite(cConstants.DANGERPREFAB, hud, 0f);
			Make.Button<ButtonIOSCheat>("buttonCheat", hud, false);

			HudLinks links = new HudLinks();
			links.buttonExpansionShop = Make.Button<ButtonExpansionShop>("buttonExpansionShop", hud, false).gameObject.Inactive();
			links.clickShield = Make.Sprite("clickShield", hud).gameObject.Inactive();
			GameObject fps = Make.Object("labelFPS", hud);
			fps.AddComponent<GUIText>();
			fps.AddComponent<FPSLabel>();
			links.labelFPS = fps;
			links.labelWavetime = Make.Object("labelWavetime", hud);
			links.labelWavetime.AddComponent<GUIText>();
			return links;
		}

		static void PlayerShip()
		{
			GameObject player = Make.Object(cConstants.PLAYER).At(0, 0, 3);
			GameObject turret = Make.Object(cConstants.TURRET, player);
			TurretController controller = turret.AddComponent<TurretController>();
			turret.AddComponent<InputDisableOnUIHover>();
			controller.bomb = Make.Asset("Prefabs/prefabBomb");
			controller.bullet = Make.Asset("Prefabs/prefabBullet");
			controller.bulletSide = Make.Asset("Prefabs/prefabBulletSide");
			controller.lightMuzzleFlash = Make.Object("lightMuzzleFlash", turret).AddComponent<Light>();
			controller.lightMuzzleFlash.intensity = 0;
			controller.bulletSpawnC = Make.Object("bulletSpawnC", turret).At(0, 0, 4).transform;
			GameObject cannon = Make.Object("cannon", turret);
			cannon.AddComponent<Animation>();
			controller.cannonC = cannon.transform;
			controller.cannonL = SideCannon("anchor_GunMountLeft", -3, turret, out controller.bulletSpawnL);
			controller.cannonR = SideCannon("anchor_GunMountRight", 3, turret, out controller.bulletSpawnR);

			GameObject ship = Make.Mesh("prefabStarship", player);
			Make.Mesh("expansion_left", ship);
			Make.Mesh("expansion_right", ship);
			Make.Trigger<BoxCollider>(Make.Object("starshipCollider", ship, "Starship")).size = new Vector3(30, 10, 6);
			player.AddComponent<Player>();
		}

		static Transform SideCannon(string anchor, float x, GameObject turret, out Transform spawn)
		{
			GameObject cannon = Make.Object("cannon", Make.Object("cannon_level0", Make.Object(anchor, turret).At(x, 0, 0)));
			cannon.AddComponent<Animation>();
			spawn = Make.Object("bulletSpawn", cannon).At(0, 0, 3).transform;
			return cannon.transform;
		}

		/// <summary>Pattern0..Pattern26: five waypoints each from beyond the spawn edge to past the ship, in nine shapes at three widths.</summary>
		static void Patterns()
		{
			float[][] shapes =
			{
				new[] { 0f, 0f, 0f, 0f, 0f },
				new[] { -1f, -0.5f, 0f, 0.5f, 1f },
				new[] { 1f, 0.5f, 0f, -0.5f, -1f },
				new[] { -1f, 1f, -1f, 1f, -1f },
				new[] { 0f, 1f, 0f, -1f, 0f },
				new[] { -1f, -1f, 0f, 1f, 1f },
				new[] { 1f, 0f, -1f, 0f, 1f },
				new[] { -1f, 0f, 1f, 0f, -1f },
				new[] { 0f, -1f, 1f, -1f, 0f },
			};
			for (int i = 0; i < 27; i++)
			{
				GameObject pattern = Make.Object("Pattern" + i, null, "Pattern");
				float[] shape = shapes[i % shapes.Length];
				float width = 12f * (1 + i / shapes.Length);
				pattern.AddComponent<PatternDef>().waypointCount = shape.Length;
				for (int j = 0; j < shape.Length; j++)
					Make.Object("Waypoint" + j, pattern).At(shape[j] * width + (i % shapes.Length == 0 ? width - 24 : 0), 0, 100 - j * 27.5f);
			}
		}

		static void Destroyer(string name, float x, float z, Vector3 size)
		{
			GameObject destroyer = Make.Object(name, null, "Destroyer").At(x, 0, z);
			Make.Trigger<BoxCollider>(destroyer).size = size;
			destroyer.AddComponent<DestroyerColliders>();
		}
	}
}
