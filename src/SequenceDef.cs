/*
 * Holds one scripted spawn sequence in a wave: start delay, movement pattern index, enemy choices
 * with chances, enemy and burst counts, spawn timing, a starting offset and its growth, and flags
 * to mirror, reverse or ping-pong the movement.
 */
using UnityEngine;

public class SequenceDef
{
	public float startDelay;
	
	public int movePattern;
	
	public int[] enemyList;
	public int[] enemyChances;
	public int enemyCount;
	
	public int burstCount;
	
	public float spawnRate;
	public float burstDelay;
	public float timeToFinish;
	
	public Vector3 startingOffset;
	public Vector3 offsetGrowth;
	
	public bool mirrorPattern;
	public bool reverseMovement;
	public bool pingpongMovement;
	
	public SequenceDef()
	{
		movePattern = 0;
		
		enemyList = new int[1];
		enemyChances = new int[1];
		enemyCount = 0;
		
		burstCount = 0;
		
		spawnRate = 0;
		burstDelay = 0;
		timeToFinish = 0;
		
		startingOffset = new Vector3(0, 0, 0);
		offsetGrowth = new Vector3(0, 0, 0);
		
		mirrorPattern = false;
		reverseMovement = false;
		pingpongMovement = false;
	}
}
