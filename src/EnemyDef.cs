/*
 * Holds one enemy type: prefab path, life, rewards, contact damage, movement, item drops, shatter
 * settings and death sound. The constructor's defaults give one life, one point, one gold, speed
 * 100 and zero shatters, with -1 as the only entry in the drop-item and shatter-enemy arrays.
 */
using UnityEngine;

public class EnemyDef
{
	public string prefabPath;
	public int life;
	public int points;
	public int gold;
	public int damage;
	public int collideMaxDamage;
	public float collideMultiplier;
	
	public float speed;
	public float acceleration;
	
	public int[] dropItems;
	public int[] dropChance;
	
	public int shatterTimes;
	public int[] shatterChances;
	public int[] shatterEnemies;
	
	public SoundManager.Sounds deathSound;
	
	public EnemyDef()
	{
		prefabPath = string.Empty;
		life = 1;
		points = 1;
		gold = 1;
		damage = 0;
		collideMaxDamage = 1;
		collideMultiplier = 1;
		
		speed = 100.0f;
		acceleration = 0.0f;
		
		dropItems = new int[] {-1};
		dropChance = new int[1];
		
		shatterTimes = 0;
		shatterChances = new int[1];
		shatterEnemies = new int[] {-1};
		
		deathSound = SoundManager.Sounds.EnemyAsteroidBreak;
	}
}
