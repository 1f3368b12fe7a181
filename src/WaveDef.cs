/*
 * Holds one wave's settings: timed dialog, challenge and override flags, wave and break durations,
 * a spawn cap, enemy choices with chances, movement speed and acceleration, a spawn rate with a
 * minimum and a growth step, powerup odds, an HP multiplier and optional scripted sequences.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaveDef
{
	public int waveDialogCount;
	public float[] waveDialogTimes;
	public DialogDef[] waveDialog;

	public bool isChallengeWave;
	public bool waveOverrideAllowShatter;
	public bool waveOverrideAllowShooting;
	public float randomStartTime;
	public float waveBreakTime;
	
	public List<SequenceDef> wavesequence = new List<SequenceDef>();
	
	//These values are used for Normal Wave Enemies
	public int waveMaxSpawn;
	
	public int[] waveEnemyList;
	public int[] waveEnemyChances;
	
	public float waveTime;
	
	public float waveMoveSpeed;
	public float waveEnemyAcceleration;
	
	//The spawn rate of the enemies
	//The delay between spawn of enemy waves
	public float waveMinSpawnRate;
	public float waveSpawnRate;
	public float waveSpawnRateGrowth;
	
	public int wavePowerupChance;
	public bool waveForcePowerup;
	public float waveHPMultiplier;
	
	public bool waveHasSequence;
	public bool allowRandomInSequence;
	public int sequenceCount;
	public float[] waveSequenceTimes;
		
	public WaveDef()
	{
		isChallengeWave = false;
		
		waveOverrideAllowShatter = true;
		waveOverrideAllowShooting = true;
		randomStartTime = 1.0f;
		
		waveBreakTime = 10.0f;
		
		waveMaxSpawn = -1;
		
		waveTime = 30.0f;
		
		waveEnemyList = new int[] {1};
		waveEnemyChances = new int[] {1};

		waveMoveSpeed = 0.5f;
		waveEnemyAcceleration = 0.0f;
		waveMinSpawnRate = 1.0f;
		waveSpawnRate = 3.0f;
		waveSpawnRateGrowth = -0.10f;
		
		wavePowerupChance = 0;
		waveForcePowerup = false;
		waveHPMultiplier = 1.0f;
		
		waveHasSequence = false;
		allowRandomInSequence = false;
		sequenceCount = 0;
		waveSequenceTimes = new float[1];
		// sequenceCount is set to zero just above, so this loop adds nothing and wavesequence
		// starts empty. Sequences have to be added after construction.
		for (int i = 0; i < sequenceCount; i++)
		{
			wavesequence.Add(new SequenceDef());
		}
	}
}
