/*
 * Drives one enemy. Start copies its stats from the battle manager's enemy table, indexed by
 * enemyID, and scales speed and life by the current wave's values. Each unpaused Update
 * accelerates the enemy and either flies it forward or, once PutOnPath has been called, moves it
 * along waypoints over timeToFinish seconds. Bullet contacts go through TakeDamage, which at zero
 * life rolls loot and runs ExplosionEffect and DeathEffect. Starship contact hurts the player
 * instead. The paths that destroy the enemy also lower the wave's active enemy count.
 */
using UnityEngine;

public class EnemyUnit : MonoBehaviour{
	
	private Transform _transform;
	
	public int enemyID = 1;
	
	private int life; 
	private int points;
	private int gold;
	private float collideMultiplier;
	private int collideMaxDamage;
	private float speed;
	private float acceleration;
	/// <summary>
	/// Parallel arrays handed to WeightedChoiceInts; Start replaces both with the table's arrays.
	/// </summary>
	private int[] dropLootItemIds = new int[1];
	private int[] dropLootRates = new int[1];
	/// <summary>
	/// Spread applied to the base speed: a base of 10 gives a random speed between 7 and 13 before
	/// the wave multiplier.
	/// </summary>
	private float speedVariance = 0.3f;
	public bool lookAtPlayer = false;
	
	[HideInInspector]
	public Vector3[] myWayPoints = new Vector3[1]; 
	
	[HideInInspector]
	public bool onPath = false;
	
	[HideInInspector]
	public float timeToFinish = 5f;
	/// <summary>
	/// Added to the path position every frame; offsetGrowth is set per sequence member by
	/// PutOnPath.
	/// </summary>
	private Vector3 startingOffset = new Vector3(0,0,0);
	private Vector3 offsetGrowth = new Vector3(0,0,0);
	private float patternTime = 0f;
	private int enemySeqNum;

	public bool randomRotation = true;
	
	
	/// <summary>
	/// Set by the first DeathEffect so its wave, score and shatter effects run once.
	/// </summary>
	private bool didEffect = false;
	
	private GameObject labelDamage;
	private GameObject enemyMesh;
	
	 // Use this for initialization
	void  Awake (){ 
		
		_transform = GetComponent<Transform>();
		// Looked up by child name; hits flash this mesh red.
		enemyMesh = transform.FindChild(cConstants.ENEMYMESH).gameObject;
		
		transform.rotation = new Quaternion(0, 180, 0, 0);
	}
	
	void Start (){
		
		// enemyID indexes the table, so it must be set before Start runs.
		life = BattleManager.battleManager.enemyData.enemyData[enemyID].life;
		points = BattleManager.battleManager.enemyData.enemyData[enemyID].points;
		gold = BattleManager.battleManager.enemyData.enemyData[enemyID].gold;
		collideMultiplier = BattleManager.battleManager.enemyData.enemyData[enemyID].collideMultiplier;
		collideMaxDamage = BattleManager.battleManager.enemyData.enemyData[enemyID].collideMaxDamage;
		speed = BattleManager.battleManager.enemyData.enemyData[enemyID].speed;
		// The wave's acceleration adds to the enemy's own value.
		acceleration = BattleManager.battleManager.enemyData.enemyData[enemyID].acceleration +  BattleManager.battleManager.waveSystem.GetWaveValueFloat(WaveSystem.WaveDetails.WaveEnemyAcceleration);
		
		dropLootItemIds = BattleManager.battleManager.enemyData.enemyData[enemyID].dropItems;
		dropLootRates = BattleManager.battleManager.enemyData.enemyData[enemyID].dropChance;
		
		//Speed
		speed = Random.Range(speed - (speed * speedVariance), speed + (speed * speedVariance));
		// The wave multiplier is applied after the random spread, so it scales whichever speed was
		// rolled.
		speed *= BattleManager.battleManager.waveSystem.GetWaveValueFloat(WaveSystem.WaveDetails.WaveMoveSpeed);

		//HP
		life = Mathf.RoundToInt( life * BattleManager.battleManager.waveSystem.GetWaveValueFloat(WaveSystem.WaveDetails.WaveHPMultiplier) );
	}
	
	void  Update (){
		// While the clock is paused, movement, spin and facing all freeze.
		if(!Clock.clock.isPaused){

			//Accelerating Enemies
			speed += acceleration * Clock.clock.deltaTime;
			
			//Path
			if (onPath == false){
				// Straight flight uses EnemyMoveTime, while acceleration and path progress use
				// deltaTime.
				_transform.Translate(Vector3.forward * speed * Clock.clock.EnemyMoveTime());
			}
			else{
				// Path progress runs from 0 to 1. With timeToFinish 5 and deltaTime 0.02 it gains
				// 0.004 per frame and ends after 250 frames.
				patternTime += Clock.clock.deltaTime/timeToFinish;
				
				iTween.PutOnPath(gameObject, myWayPoints, patternTime);
				// Offsets go on after iTween places the object. The height is then forced to the
				// spawn height.
				_transform.position += startingOffset + offsetGrowth;
				_transform.position = new Vector3(_transform.position.x, BattleManager.battleManager.GetSpawnHeight(), _transform.position.z);
				
				// Reaching the path's end removes the enemy without loot, score or death effects.
				if (patternTime >= 1){
					
					BattleManager.battleManager.waveSystem.ModifyActiveWaveEnemies(-1);
					Destroy(gameObject);
				}
						
			}

			if(randomRotation)
			{
				// Spin rate rises with speed, so accelerating enemies spin faster.
				_transform.Rotate(Vector3.forward * speed * Clock.clock.EnemyMoveTime());
			}

			// LookAt sets the whole rotation, so it overrides the spin applied just above.
			if (lookAtPlayer)
				_transform.LookAt (BattleManager.battleManager.goPlayer.transform.position);
		}
	}
	
	public void PutOnPath(SequenceDef sequence, int sequenceNum, float time = -1, bool mirrorPattern = false, bool reverseMovement = false, bool pingpongMovement = false)
	{
		onPath = true;
		enemySeqNum = sequenceNum;
	
		startingOffset = sequence.startingOffset;
		// Scaled by sequenceNum: member 0 gets no growth, and member 3 gets three times the
		// sequence's values.
		offsetGrowth = new Vector3(sequence.offsetGrowth.x * enemySeqNum, sequence.offsetGrowth.z * enemySeqNum, sequence.offsetGrowth.z * enemySeqNum);
		
		// Starts at the pattern's first waypoint plus the sequence offset.
		_transform.position = BattleManager.battleManager.enemyManager.movementPatterns[sequence.movePattern].waypoints[0] + startingOffset;
		
		// -1 means keep the current timeToFinish, 5 by default.
		if (time != -1)
			timeToFinish = time;
		
		// ToArray gives this enemy its own array, so reversing or ping-ponging it leaves the
		// shared pattern untouched.
		myWayPoints = BattleManager.battleManager.enemyManager.movementPatterns[sequence.movePattern].waypoints.ToArray();
		
		// Mirroring replaces both the start position and the waypoints.
		if (mirrorPattern) 
		{
			_transform.position = BattleManager.battleManager.enemyManager.movementPatternsMirrored[sequence.movePattern].waypoints[0] + startingOffset;
			myWayPoints = BattleManager.battleManager.enemyManager.movementPatternsMirrored[sequence.movePattern].waypoints.ToArray();
		}	
		
		// Reversal happens before ping-pong, so a reversed ping-pong path starts from the last
		// waypoint.
		if (reverseMovement)
			myWayPoints = ZalriRel.Utilities.ReverseArray(myWayPoints);
		if (pingpongMovement)
			myWayPoints = ZalriRel.Utilities.PingPongArray(myWayPoints);
	}
	
	
	
	public void TakeDamage(float damage, bool showLabel = false, bool critHit = false){
		
		// Damage is clamped to the remaining life, so DamageDealt counts only life removed: life
		// 30 hit for 50 records 30.
		damage = Mathf.Min(life, damage);
		BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.DamageDealt, (int)damage);
			
		// The cast drops fractions, so 12.7 damage removes 12 life.
		life -= (int)damage;
		
		
		Vector3 inWorldPos = Camera.main.WorldToViewportPoint(transform.position);
		
		if(critHit){
			
			GameObject critLabel = (GameObject)Instantiate(PrefabManager.prefabManager.LBL_CriticalHit);
			// The enemy's viewport position is turned into a UI-camera world point, so the label
			// appears over the enemy.
			inWorldPos = UICamera.mainCamera.ViewportToWorldPoint(inWorldPos);
			critLabel.transform.parent = BattleManager.battleManager.uiCamera.transform;
			critLabel.transform.position = inWorldPos;
		}
		
		// didEffect is set by the first death, so a later hit in the same frame rolls no loot.
		if (life <= 0 && !didEffect){
			//Roll for loot
			int rolledItem = ZalriRel.Utilities.WeightedChoiceInts(dropLootItemIds, dropLootRates);
			// Loot appears at the enemy's x and z.
			BattleManager.battleManager.itemManager.SpawnItem(rolledItem,transform.position.x,transform.position.z);
			
			ExplosionEffect();
			DeathEffect();
		}
	}
	
	
	void OnTriggerEnter (Collider other){
		
		var changeColor = false;
		
		if(other.tag == "BulletSide"){
			
			BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.ShotsHit,1);
			// Side damage is Damage × sideCannonDamageMultiple × SuperSideCannons, so a
			// SuperSideCannons value of 0 makes side hits do nothing.
			TakeDamage((BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Damage,false) * cConstants.sideCannonDamageMultiple) * BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.SuperSideCannons,false), false, false);
			changeColor = true;
		}
		
		if(other.tag == "Bullet"){
			
			BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.ShotsHit,1);
			BattleManager.battleManager.player.ModifyStat(Player.Statistics.ShotsHit, 1, true);
			// Integer Range excludes the maximum, giving a roll from 0 to 99. A CritHit of 25
			// therefore crits on rolls 0 to 24.
			float rand = UnityEngine.Random.Range(0,100);
			
			if(rand< BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.CritHit,false))
			{
				SoundManager.soundManager.Play2DSound(SoundManager.Sounds.PlayerCriticalHit,1f);
				
				//Kill Shot
				if(BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.KillShot,false) > 0)
					TakeDamage(9999,true, true);
				else
					TakeDamage((int)((BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Damage,false) * cConstants.critMultiplier)),true, true);
				
			}else{ //Normal shot
			
				SoundManager.soundManager.Play2DSound(SoundManager.Sounds.EnemyHit,1f);
				TakeDamage(BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Damage,false),false, false);
			}
			changeColor = true;
		}
		
		//Starship Hit
		if(other.tag == "Starship" && enemyID != 17){
			
			SoundManager.soundManager.Play2DSound(SoundManager.Sounds.StarshipHit,1f);
			
			// Collision damage follows the remaining life. Life 40 with multiplier 0.5 gives -20,
			// and a collideMaxDamage of 15 caps it at -15.
			int dmgToPlayer = Mathf.RoundToInt(life * collideMultiplier);
			dmgToPlayer *= -1;
			dmgToPlayer = Mathf.Max(dmgToPlayer, -collideMaxDamage);
			
			// Hardcore mode replaces the capped value with -9999.
			if( BattleManager.battleManager.isHardcoreMode == true )
				dmgToPlayer = -9999;
			
			BattleManager.battleManager.player.ModifyHealth(dmgToPlayer, false);
			
			iTween.ShakePosition (Camera.main.gameObject, new Vector3 (0.8f, 0.8f, 0.4f), 1.5f);
			
			BattleManager.battleManager.player.SetPointShipMultiplier(0, true);
			
			// hitPlayer skips the kill count, score, gold and shattering, but still plays the
			// death sound.
			DeathEffect(true);
			ExplosionEffect();
		}
		
		//Starship Hit + Secret Shop
		
		if(other.tag == "Starship" && enemyID == 17){
			
			BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.SecretShopFound,1);
			
			PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Shop,false,false,string.Empty);
			// Sets the opened shop's storeIndex to 2.
			GameObject.FindGameObjectWithTag("UIShop").GetComponent<UpgradeShop>().storeIndex = 2;
			
			BattleManager.battleManager.waveSystem.ModifyActiveWaveEnemies(-1);
			Destroy(gameObject);
			
		}
		
		
		//Destroyer
		
		if(other.tag == "Destroyer"){
			
			// Destroyer contact removes the enemy with no loot or effects.
			BattleManager.battleManager.waveSystem.ModifyActiveWaveEnemies(-1);
			Destroy(gameObject);
		}
		
		
		//Change enemy color
		if(enemyMesh && changeColor){
			
			// Only bullet hits set changeColor, so only they flash the mesh.
			StartCoroutine(ZalriRel.Effects.FlashColor(enemyMesh, Color.red, 0.1f));
			
		}
	}
	
	private void DeathEffect(bool hitPlayer = false){
		
		if(!didEffect){
			
			didEffect = true;
			
			// Sits inside the didEffect guard, so repeat calls do not decrement again.
			BattleManager.battleManager.waveSystem.ModifyActiveWaveEnemies(-1);
			
			if(!hitPlayer){
		
				//Wave Status
				BattleManager.battleManager.waveSystem.ModifyWaveKillCount(1);
				
				//Player Score
				BattleManager.battleManager.player.ModifyStat(Player.Statistics.Score, (int)(points*BattleManager.battleManager.player.GetPointShipMultiplier(false)), false);
				BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, gold, true);
				
				//Cluster
				
				if(BattleManager.battleManager.enemyData.enemyData[enemyID].shatterTimes > 0 && BattleManager.battleManager.waveSystem.ShatterAllowed())
				{
					for	(int i = 0; i < BattleManager.battleManager.enemyData.enemyData[enemyID].shatterTimes; i++)
					{
						// Integer Range gives -50 to 49, so the horizontal scatter is -5.0 to 4.9.
						float randX = UnityEngine.Random.Range(-50,50) / 10f;
						
						// Each fragment type is chosen by weight and spawned at height 0 beside
						// the dying enemy.
						BattleManager.battleManager.enemyManager.SpawnEnemy( ZalriRel.Utilities.WeightedChoiceInts(BattleManager.battleManager.enemyData.enemyData[enemyID].shatterEnemies, BattleManager.battleManager.enemyData.enemyData[enemyID].shatterChances), new Vector3(_transform.position.x + randX,0f, _transform.position.z) );
					}
					
				}
				
				
				BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.EnemiesKilled,1);
			}
			
			//SFX
			
			if(enemyID == (int)cConstants.Enemies.PirateLight || enemyID == (int)cConstants.Enemies.PirateMedium || enemyID == (int)cConstants.Enemies.PirateHeavy || enemyID == (int)cConstants.Enemies.PirateBoss || enemyID == 17)
				SoundManager.soundManager.Play2DSound(SoundManager.Sounds.EnemyShipDeath, 1.0f);
			else
				SoundManager.soundManager.Play2DSound(SoundManager.Sounds.EnemyAsteroidBreak, 1.0f);
		}
		
		// Outside the guard, so every call destroys the object.
		Destroy(gameObject);
	}
	
	private void ExplosionEffect(){
		
		//FX
		Instantiate(PrefabManager.prefabManager.FX_Explosion, _transform.position, Quaternion.identity);
		// A smaller shake than the starship collision shake.
		iTween.ShakePosition (Camera.main.gameObject, new Vector3 (0.2f, 0.2f, 0.2f), 1);
		
	}

}
