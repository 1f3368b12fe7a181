// Stand-in for the game's battle prefabs (enemies, items, shots, the bomb, aux turrets and their
// projectiles, effects): see SceneLibrary.cs. Enemy and item paths and ids come from the game's own
// EnemyData and ItemData tables.
using UnityEngine;

namespace Scenes
{
	static class Prefabs
	{
		/// <summary>Collider radius by enemy id (asteroids, pirates, debris, alien, dark matteroid, merchant).</summary>
		static readonly float[] enemyRadius = { 0, 1.5f, 2f, 3f, 4f, 6f, 10f, 2.5f, 3.5f, 5f, 9f, 1.5f, 2f, 3f, 4f, 2.5f, 5f, 5f };

		public static GameObject Load(string path)
		{
			EnemyDef[] enemies = new EnemyData().enemyData;
			for (int id = 1; id < enemies.Length; id++)
				if (enemies[id].prefabPath == path) return Enemy(id, path);
			ItemDef[] items = new ItemData().itemData;
			for (int id = 1; id < items.Length; id++)
				if (items[id].prefabPath == path) return Item(id, path);
			switch (path)
			{
				case "Prefabs/prefabBullet": return Shot<Bullet>("prefabBullet", "Bullet");
				case "Prefabs/prefabBulletSide": return Shot<BulletSide>("prefabBulletSide", "BulletSide");
				case "Prefabs/prefabEnemyBullet": return EnemyShot();
				case "Prefabs/prefabBomb": return Bomb();
				case "Prefabs/Turrets/HomingMissileBase": return Turret<HomingMissileBase>("HomingMissileBase", "missileSpawn", "Prefabs/prefabMissile");
				case "Prefabs/Turrets/MineDeployer": return Turret<MineDeployer>("MineDeployer", "mineSpawn", "Prefabs/prefabMine");
				case "Prefabs/Turrets/MoneyGenerator": return Turret<MoneyGenerator>("MoneyGenerator", null, null);
				case "Prefabs/Turrets/ChargeBeam": return Turret<ChargeBeam>("ChargeBeam", "dummyBeamSpawn", "Prefabs/prefabChargeShot");
				case "Prefabs/prefabMissile": return Projectile<HomingMissile>("prefabMissile", "Missile", 1f);
				case "Prefabs/prefabMine": return Projectile<MineProjectile>("prefabMine", "MineProjectile", 1.5f);
				case "Prefabs/prefabChargeShot": return Projectile<ChargeProjectile>("prefabChargeShot", "ChargeShot", 0.5f);
				case "Prefabs/FX/effect_hit": return Effect("effect_hit", 0.5f);
				case "Prefabs/FX/effect_explode": return Effect("effect_explode", 1.5f);
				case "Prefabs/FX/effect_smoke": return Effect("effect_smoke", 1f);
			}
			return null;
		}

		static GameObject Enemy(int id, string path)
		{
			GameObject enemy = Make.Object(path.Substring(path.IndexOf('/') + 1), null, "Enemy");
			Make.Trigger<SphereCollider>(enemy).radius = enemyRadius[id];
			GameObject mesh = Make.Mesh(cConstants.ENEMYMESH, enemy);
			EnemyUnit unit = enemy.AddComponent<EnemyUnit>();
			unit.enemyID = id;
			bool ship = id >= (int)cConstants.Enemies.PirateLight && id <= (int)cConstants.Enemies.PirateBoss || id == 15 || id == 17;
			unit.randomRotation = !ship;
			if (!ship)
			{
				RandomScale scale = mesh.AddComponent<RandomScale>();
				scale.minScale = new Vector3(0.8f, 0.8f, 0.8f);
				scale.maxScale = new Vector3(1.2f, 1.2f, 1.2f);
				RotateMesh rotate = mesh.AddComponent<RotateMesh>();
				rotate.rotateXSpeed = 30;
				rotate.rotateXVariance = 20;
			}
			if (id >= (int)cConstants.Enemies.PirateLight && id <= (int)cConstants.Enemies.PirateBoss)
			{
				EnemyUnitAdvanced guns = enemy.AddComponent<EnemyUnitAdvanced>();
				guns.bulletPrefab = Make.Asset("Prefabs/prefabEnemyBullet");
				guns.bulletSpeed = 40f;
				guns.fireRange = 90f;
				guns.gunPositionX = new float[] { -enemyRadius[id] / 2, enemyRadius[id] / 2 };
				guns.gunPositionZ = new float[] { 0, 0 };
			}
			return enemy;
		}

		static GameObject Item(int id, string path)
		{
			GameObject item = Make.Object(path.Substring(path.IndexOf('/') + 1), null, "Item");
			Make.Trigger<SphereCollider>(item).radius = 2f;
			item.AddComponent<ItemUnit>().itemID = id;
			Make.Mesh("itemMesh", item).AddComponent<RotateMesh>().rotateYSpeed = 90;
			return item;
		}

		static GameObject Shot<T>(string name, string tag) where T : Component, new()
		{
			GameObject shot = Make.Object(name, null, tag);
			Make.Trigger<SphereCollider>(shot).radius = 0.5f;
			Light light = Make.Object("light", shot).AddComponent<Light>();
			GameObject tracer = Make.Mesh("tracer", shot);
			T script = shot.AddComponent<T>();
			Bullet bullet = script as Bullet;
			BulletSide side = script as BulletSide;
			if (bullet != null) { bullet.bulletLight = light; bullet.bulletTracer = tracer; }
			if (side != null) { side.bulletLight = light; side.bulletTracer = tracer; }
			return shot;
		}

		static GameObject EnemyShot()
		{
			GameObject shot = Make.Object("prefabEnemyBullet", null, "EnemyBullet");
			Make.Trigger<SphereCollider>(shot).radius = 0.5f;
			shot.AddComponent<EnemyBullet>().bulletLight = Make.Object("light", shot).AddComponent<Light>();
			return shot;
		}

		static GameObject Bomb()
		{
			GameObject bomb = Make.Object("prefabBomb", null, "Bomb");
			Make.Trigger<SphereCollider>(bomb).radius = 1f;
			Bomb script = bomb.AddComponent<Bomb>();
			script.flash = Make.Mesh("flash", bomb);
			script.shockwave = Make.Mesh("shockwave", bomb);
			return bomb;
		}

		static GameObject Turret<T>(string name, string spawn, string projectile) where T : AuxTurretBase, new()
		{
			GameObject turret = Make.Object(name);
			Make.Mesh("turretMesh", turret);
			if (spawn != null) Make.Object(spawn, turret).At(0, 0, 2);
			T script = turret.AddComponent<T>();
			HomingMissileBase missiles = script as HomingMissileBase;
			MineDeployer mines = script as MineDeployer;
			ChargeBeam beam = script as ChargeBeam;
			if (missiles != null) missiles._missileObj = Make.Asset(projectile);
			if (mines != null) mines.mineProjectile = Make.Asset(projectile);
			if (beam != null) beam.chargeProj = Make.Asset(projectile);
			return turret;
		}

		static GameObject Projectile<T>(string name, string tag, float radius) where T : Component, new()
		{
			GameObject projectile = Make.Object(name, null, tag);
			Make.Trigger<SphereCollider>(projectile).radius = radius;
			Make.Mesh("projectileMesh", projectile);
			projectile.AddComponent<T>();
			return projectile;
		}

		static GameObject Effect(string name, float lifetime)
		{
			GameObject effect = Make.Object(name);
			effect.AddComponent<Destroy>().destroyTime = lifetime;
			return effect;
		}
	}
}
