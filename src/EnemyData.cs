/*
 * Defines the stats of seventeen enemy types in a table indexed from 1, with slot 0 left null.
 * Each EnemyDef carries a prefab path, life, points, gold, contact-damage settings and speed. It
 * also has a drop table held as parallel dropItems and dropChance arrays. Pirate entries add
 * acceleration, and two asteroid sizes add shatter settings that name another enemy type through
 * cConstants.Enemies. The constructor creates slots 1 to 17, then writes each entry's fields in
 * turn.
 */
using UnityEngine;

public class EnemyData
{
	/// <summary>
	/// Index 0 is never assigned and stays null, so valid ids here run from 1 to 17.
	/// </summary>
	public EnemyDef[] enemyData = new EnemyDef[18];
	public EnemyData()
	{
		// Starts at 1 to match the table's 1-based ids.
		for(int i = 1; i < enemyData.Length; i++)
		{
			enemyData[i] = new EnemyDef();
		}
		
		// Every prefab path here shares the Enemies/ prefix and omits a file extension.
		enemyData[1].prefabPath ="Enemies/prefabEnemyAsteroidTiny";
		
		enemyData[1].life = 5;
		enemyData[1].points = 2;
		enemyData[1].gold = 1;
		// damage stays 0 except on pirate entries 7 to 10, where it doubles 1, 2, 4, 8.
		enemyData[1].damage = 0;
		enemyData[1].collideMaxDamage = 2;
		// Across asteroid sizes 1 to 5, collideMultiplier falls from 1 through 0.6, 0.5 and 0.4 to
		// 0.3, while collideMaxDamage rises 2, 5, 7, 10, 30.
		enemyData[1].collideMultiplier = 1f;
		enemyData[1].speed = 40;
		// dropItems and dropChance pair by position, and every entry gives them the same length.
		// Here 17 pairs with 3, 24 with 1 and -1 with 96, which add to 100.
		enemyData[1].dropItems = new int[] {17, 24, -1};
		enemyData[1].dropChance = new int[] {3, 1, 96};
		
		enemyData[2].prefabPath ="Enemies/prefabEnemyAsteroidSmall";
		
		enemyData[2].life = 15;
		enemyData[2].points = 3;
		enemyData[2].gold = 2;
		enemyData[2].damage = 0;
		enemyData[2].collideMaxDamage = 5;
		enemyData[2].collideMultiplier = 0.6f;
		enemyData[2].speed = 32;
		enemyData[2].dropItems = new int[] {17, 18, 24, -1};
		enemyData[2].dropChance = new int[] {5, 1, 2, 92};
		
		enemyData[3].prefabPath ="Enemies/prefabEnemyAsteroidMed";
		
		enemyData[3].life = 25;
		enemyData[3].points = 4;
		enemyData[3].gold = 3;
		enemyData[3].damage = 0;
		enemyData[3].collideMaxDamage = 7;
		enemyData[3].collideMultiplier = 0.5f;
		enemyData[3].speed = 25;
		
		enemyData[3].dropItems = new int[] {17, 18, 24, -1};
		enemyData[3].dropChance = new int[] {6, 1, 2, 91};
		
		// Shatter settings are set only on entries 3 and 4. shatterChances and shatterEnemies pair
		// by position, so here 7 sits with -1 and 3 with AsteroidSmall.
		enemyData[3].shatterTimes = 1;
		enemyData[3].shatterChances = new int[] {7, 3};
		// Enemy types are referenced through cConstants.Enemies, so these entries depend on
		// that enum matching the ids used in this table.
		enemyData[3].shatterEnemies = new int[] {-1, (int)cConstants.Enemies.AsteroidSmall};
		
		enemyData[4].prefabPath ="Enemies/prefabEnemyAsteroidLarge";
		
		enemyData[4].life = 45;
		enemyData[4].points = 8;
		enemyData[4].gold = 5;
		enemyData[4].damage = 0;
		enemyData[4].collideMaxDamage = 10;
		enemyData[4].collideMultiplier = 0.4f;
		enemyData[4].speed = 18f;
		enemyData[4].dropItems = new int[] {17, 18, 20, 24, -1};
		enemyData[4].dropChance = new int[] {8, 1, 1, 4, 86};
		
		enemyData[4].shatterTimes = 1;
		enemyData[4].shatterChances = new int[] {6, 4};
		// Each shattering asteroid names the next size down: Large names AsteroidMed here, and Med
		// names AsteroidSmall above.
		enemyData[4].shatterEnemies = new int[] {-1, (int)cConstants.Enemies.AsteroidMed};
		
		enemyData[5].prefabPath ="Enemies/prefabEnemyAsteroidHuge";
		
		enemyData[5].life = 150;
		enemyData[5].points = 32;
		enemyData[5].gold = 20;
		enemyData[5].damage = 0;
		enemyData[5].collideMaxDamage = 30;
		enemyData[5].collideMultiplier = 0.3f;
		enemyData[5].speed = 12;
		enemyData[5].dropItems = new int[] {20, 25, -1};
		enemyData[5].dropChance = new int[] {5, 1, 94};
		
		enemyData[6].prefabPath ="Enemies/prefabEnemyAsteroidBoss";
		
		enemyData[6].life = 600;
		enemyData[6].points = 175;
		enemyData[6].gold = 100;
		enemyData[6].damage = 0;
		enemyData[6].collideMaxDamage = 100;
		enemyData[6].collideMultiplier = 0.5f;
		enemyData[6].speed = 8;
		enemyData[6].dropItems = new int[] {20, 22, 23, 25};
		// Both boss entries, 6 and 10, list no -1 in their drop items, unlike the other entries.
		enemyData[6].dropChance = new int[] {55, 5, 5, 30};
		
		enemyData[7].prefabPath ="Enemies/prefabEnemyPirateLight";
		
		enemyData[7].life = 30;
		enemyData[7].points = 4;
		enemyData[7].gold = 3;
		enemyData[7].damage = 1;
		enemyData[7].collideMaxDamage = 5;
		enemyData[7].collideMultiplier = 1f;
		enemyData[7].speed = 40f;
		// acceleration is set only on pirate entries 7 to 10. It falls 4, 2, 1, 1 as their speed
		// falls 40, 30, 25, 15.
		enemyData[7].acceleration = 4f;
		enemyData[7].dropItems = new int[] {17, 18, 19, 24, -1};
		enemyData[7].dropChance = new int[] {2, 1, 2, 2, 93};
		
		enemyData[8].prefabPath ="Enemies/prefabEnemyPirateMedium";
		
		enemyData[8].life = 75;
		enemyData[8].points = 10;
		enemyData[8].gold = 8;
		enemyData[8].damage = 2;
		enemyData[8].collideMaxDamage = 15;
		enemyData[8].collideMultiplier = 1f;
		enemyData[8].speed = 30;
		enemyData[8].acceleration = 2;
		enemyData[8].dropItems = new int[] {17, 18, 19, 24, -1};
		enemyData[8].dropChance = new int[] {4, 1, 2, 6, 87};
		
		enemyData[9].prefabPath ="Enemies/prefabEnemyPirateHeavy";
		
		enemyData[9].life = 150;
		enemyData[9].points = 25;
		enemyData[9].gold = 20;
		enemyData[9].damage = 4;
		enemyData[9].collideMaxDamage = 30;
		enemyData[9].collideMultiplier = 1f;
		enemyData[9].speed = 25;
		enemyData[9].acceleration = 1;
		enemyData[9].dropItems = new int[] {21, 22, 24, 25, -1};
		enemyData[9].dropChance = new int[] {2, 2, 10, 2, 84};
		
		enemyData[10].prefabPath ="Enemies/prefabEnemyPirateBoss";
		
		enemyData[10].life = 1000;
		enemyData[10].points = 175;
		enemyData[10].gold = 150;
		enemyData[10].damage = 8;
		enemyData[10].collideMaxDamage = 50;
		enemyData[10].collideMultiplier = 1f;
		enemyData[10].speed = 15;
		enemyData[10].acceleration = 1;
		enemyData[10].dropItems = new int[] {20, 22, 23, 25};
		enemyData[10].dropChance = new int[] {25, 5, 5, 60};
		
		enemyData[11].prefabPath ="Enemies/prefabEnemyDebrisTiny";
		
		enemyData[11].life = 10;
		enemyData[11].points = 2;
		enemyData[11].gold = 2;
		enemyData[11].damage = 0;
		enemyData[11].collideMaxDamage = 4;
		enemyData[11].collideMultiplier = 1f;
		enemyData[11].speed = 35f;
		enemyData[11].dropItems = new int[] {17, 18, 19, 24, -1};
		enemyData[11].dropChance = new int[] {1, 1, 1, 1, 96};
		
		enemyData[12].prefabPath ="Enemies/prefabEnemyDebrisSmall";
		
		enemyData[12].life = 30;
		enemyData[12].points = 4;
		enemyData[12].gold = 4;
		enemyData[12].damage = 0;
		enemyData[12].collideMaxDamage = 10;
		enemyData[12].collideMultiplier = 0.6f;
		enemyData[12].speed = 30f;
		enemyData[12].dropItems = new int[] {17, 18, 19, 24, -1};
		enemyData[12].dropChance = new int[] {2, 2, 2, 2, 92};
	
		enemyData[13].prefabPath ="Enemies/prefabEnemyDebrisMed";
		
		enemyData[13].life = 70;
		enemyData[13].points = 10;
		enemyData[13].gold = 10;
		enemyData[13].damage = 0;
		enemyData[13].collideMaxDamage = 25;
		enemyData[13].collideMultiplier = 0.5f;
		enemyData[13].speed = 25f;
		enemyData[13].dropItems = new int[] {17, 18, 19, 20, 21, 22, 24, 25, -1};
		enemyData[13].dropChance = new int[] {4, 4, 4, 1,1,1, 4, 1, 80};
		
		enemyData[14].prefabPath ="Enemies/prefabEnemyDebrisLarge";
		
		enemyData[14].life = 150;
		enemyData[14].points = 22;
		enemyData[14].gold = 25;
		enemyData[14].damage = 0;
		enemyData[14].collideMaxDamage = 50;
		enemyData[14].collideMultiplier = 0.4f;
		enemyData[14].speed = 18f;
		enemyData[14].dropItems = new int[] {17, 18, 19, 20, 21, 22, 23, 24, 25, -1};
		enemyData[14].dropChance = new int[] {1, 1, 1, 5, 5, 5, 1, 1, 5, 75};
		enemyData[15].prefabPath ="Enemies/prefabEnemyAlien";
		
		enemyData[15].life = 50;
		enemyData[15].points = 100;
		enemyData[15].gold = 50;
		enemyData[15].damage = 0;
		enemyData[15].collideMaxDamage = 25;
		enemyData[15].collideMultiplier = 1f;
		enemyData[15].speed = 75;
		enemyData[15].dropItems = new int[] {23, -1};
		enemyData[15].dropChance = new int[] {50, 50};
		
		enemyData[16].prefabPath ="Enemies/prefabEnemyDarkMatteroid";
		
		enemyData[16].life = 350;
		enemyData[16].points = 50;
		enemyData[16].gold = 35;
		enemyData[16].damage = 0;
		enemyData[16].collideMaxDamage = 200;
		enemyData[16].collideMultiplier = 0.2f;
		enemyData[16].speed = 15;
		// A single -1 with chance 100 is this entry's whole drop table.
		enemyData[16].dropItems = new int[] {-1};
		enemyData[16].dropChance = new int[] {100};
		
		enemyData[17].prefabPath ="Enemies/prefabMerchantShip";
		
		enemyData[17].life = 150;
		enemyData[17].points = 50;
		enemyData[17].gold = 25;
		enemyData[17].damage = 0;
		// The merchant ship is the only entry with collideMaxDamage 0.
		enemyData[17].collideMaxDamage = 0;
		enemyData[17].collideMultiplier = 1f;
		enemyData[17].speed = 25;
		enemyData[17].dropItems = new int[]{25, -1};
		enemyData[17].dropChance = new int[] {50,50};
	}

}
