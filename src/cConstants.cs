using UnityEngine;

public static class cConstants
{
	public static bool debugMode = false; //set this to true only when you want to give a game build to your QA people, with details it will let them preview all the levels.

	public enum Platform {paid, web, free};
	//============================= 		 PLATFORM 	 ===============================  
	public static Platform platform = Platform.web; //Change this to build different versions of the game
	// Platform: A-Paid; W-Web; F-Free Ad Version
	public static string version = "v1.0"; //Version of game
	/// <summary>
	/// The placeholder app ID in this link must be replaced with a real one.
	/// </summary>
	public static string appStoreLink = "https://itunes.apple.com/us/app/starship-turret-operator-guy/idAPP_ID?ls=1&mt=8"; //App store link - home of the game. 
	public static int assetResWidth = 1536;
	public static int assetResHeight = 2048;
	/// <summary>
	/// Screen height over 2048, capped at 0.75; a 1024-pixel-high screen gives 0.5.
	/// </summary>
	public static float assetToScale = Mathf.Min(0.75f, (float)Screen.height/(float)assetResHeight);
	/*if you multiply a unity UI sprite or something with a size of 1536*2048 px with this you'll get the 
	 * sprite to scale accordingly to the recommended size for the device resolution asset*/
	public static float aspectRatio = 3f/4f; //x / y
	

	//============================= 		TUNABLES   ===============================  
	// Gameplay
	public static int hardcoreWaveUnlock = 20; // Wave that you can access Hardcore Mode
	public static int freeWaveLimit	= 12; //Amount of waves avaliable in the free version of the game.
	public static float critMultiplier = 2; // Critical Hit base damage multiplier
	public static int autoRepairAmount = 1; // The amount of health added by the automatic repair ability from the store
	public static int sideCannonDamageMultiple = 5; //Multiple of original damage amount from side cannons (In addition to base side cannon damage)
	public static int waveBonusCap = 15; //The maximum number of monsters 'left' considered when calculating the time bonus
	public static int waveTimeBonusPointMultiplier = 10; //The amount of points earned for remaining 'monster' time left.
	public static float waveBonusGrowthMultiplier = 0.4f; //Percentage based 'growth rate' or increase of wave bonus amounts. (Multiplied accross 0.5 to the power of Waves/5)
	public static float waveTimeBonusGrowthMultiplier = 0.5f;//Percentage based 'growth rate' or increase of wave 'time' bonus amounts. (Multiplied accross 0.5 to the power of Waves/5)
	
	/// <summary>
	/// Threshold list has five entries, matched by the gold and point lists; the text list has one
	/// more.
	/// </summary>
	public static float[] waveBonusPercentAmounts = {1,0.9f,0.8f,0.7f,0}; //Percent based 'threshold' amounts for various 'texts', point and gold amounts. 
	public static int[] waveBonusGoldAmounts = {25,20,15,10,5}; //Gold given based on either Perfect or Participation (Wave bonus text)
	public static int[] waveBonusPointAmounts = {250,150,125,100,75}; //Points given based on either Perfect or Participation (Wave bonus text)
	/// <summary>
	/// The final empty entry pairs with no threshold, gold or point amount.
	/// </summary>
	public static string[] waveBonusText = {"PERFECT ROUND!","MONSTER KILLS!","Fantastic!","Great Job!","Acceptable.",string.Empty}; //'Threshold' messages shown depending on how close you were to being 'Perfect'

	//============================= 		 OBJECT NAMES   ===============================  
	public static string GAMEMANAGERS = "GameManagers"; // Used in CarouselLoader
	public static string PLAYER = "Player";
	public static string TURRET = "TurretController";
	public static string AUXTURRETSLOT = "AuxTurretSlot";
	public static string AUXTURRETMANAGER = "AuxTurretManager";
	public static string ENEMYMESH = "enemyMesh";
	public static string ALIGNER = "AlignZ";
	public static string RELOADPREFAB = "prefabReloadCmp"; //Used in Reload
	public static string DANGERPREFAB = "prefabDamageWarningCmp"; //Used in EnemyController
	public static string REPAIRPREFAB = "prefabRepair"; //Used in EnemyController | Gameplay Labels
	public static string DAMAGELABEL = "labelDamage";
	public static string SCORELABEL = "labelScore";
	public static string GOLDLABEL = "labelGold"; //Used in gold GUI
	public static string AMMOLABEL = "labelAmmo"; //Used in bullet script
	public static string MULTIPLIERLABEL = "labelMultiplier"; //Used in bullet script
	public static string WAVELABEL = "labelWaveNumber"; //Wave labels
	//============================== CHARACTER ICONS ==========================
	public static string CHARICONGUY = "dialogicon_turretguy";
	public static string CHARICONBOSS = "dialogicon_boss";
	public static string CHARICONROCKGUY = "dialogicon_rockguy";
	public static string CHARICONPIRATE = "dialogicon_pirate";
	public static string CHARICONSHOPKEEP = "dialogicon_shopkeeper";
	
	//============================= 		 PLAYER PREFS  ===============================
	public static string PLAYERPREFSSCORE = "score";
	public static string PLAYERPREFSHIGHSCORE = "highscore";
	
	 
	//============================= 	STATS & GLOBAL ENUMS ============================= 
	//How many attributes exist
	public static int attributeCount = 23; 
	/// <summary>
	/// Matches the seven entries of AuxTurrets after None.
	/// </summary>
	public static int auxTurretCount = 7;
	public static float auxTurretSellRate = 0.25f;//Percent rate you get for selling aux turret - default 25%
	//Attribute enumerator, as it is named. 
	public enum Attributes { 
		// These attributes are LEVELABLE because they exist in the EquipmentShop.cs "SortAttributeArray" function
		FireRate,				// 0  | 1 | 2 | 3 | 4 | 5 
		MaxHealth,				// 0  | 1 | 2 | 3 | 4 | 5 
		Accuracy,			    // 0  | 1 | 2 | 3 | 4 | 5 
		Damage,					// 0  | 1 | 2 | 3 | 4 | 5
		ReloadRate,				// 0  | 1 | 2 | 3 | 4 | 5
		MaxAmmo,				// 0  | 1 | 2 | 3 | 4 | 5
		BulletSpeed,			// 0  | 1 | 2 | 3 | 4 | 5
		// These attributes SHOULD NOT be leveled. They are a binary on/off
		NumShots,				// 0  | 1 | 2 | 3 | 4 | 5
		Range,					// 0  | 1 | 2 | 3 | 4 | 5
		Autofire,				// 0  | 1 | 2 | 3 | 4 | 5
		Pierce,					// 0  | 1 | 2 | 3 | 4 | 5
		AutoRepair,				// 0  | 1 | 2 | 3 | 4 | 5
		BombPower,				// 0  | 1 | 2 | 3 | 4 | 5
		CritHit,				// 0  | 1 | 2 | 3 | 4 | 5
		PointMultiplier,		// 0  | 1 | 2 | 3 | 4 | 5
		TurretSlots,			// 0  | 1 | 2 | 3 | 4 | 5
		SideCannons,			// 0  | 1 | 2 | 3 | 4 | 5
		ExtraBombSlot,			// 0  | 1 | 2 | 3 | 4 | 5
		KillShot,				// 0  | 1 | 2 | 3 | 4 | 5
		ExplosiveRounds,		// 0  | 1 | 2 | 3 | 4 | 5
		HyperBlasters,		    // 0  | 1 | 2 | 3 | 4 | 5
		MegaSpread,				// 0  | 1 | 2 | 3 | 4 | 5
		/// <summary>
		/// Keep attributeCount equal to the entries before None, currently 23.
		/// </summary>
		SuperSideCannons,		// 0  | 1 | 2 | 3 | 4 | 5
		//used for attribute checks on end.
		None				// 0  | 1 | 2 | 3 | 4 | 5
	};
	
	//List out auxillary turret enum, it is named as such.
	public enum AuxTurrets {
		None,
		HomingMissiles,
		MoneyGenerator,
		MineDeployer,
		ChargeBeam,
		TimeDistorter,
		ShieldGenerator,
		GatlingGun
	};
	
	/// <summary>
	/// Index order is significant; adding or reordering enemies must follow EnemyData.
	/// </summary>
	public enum Enemies { //Must be in the same order as 'EnemyData' script
		None,
		// ASTEROIDS
		AsteroidTiny,
		AsteroidSmall,
		AsteroidMed,				
		AsteroidLarge,
		AsteroidHuge,		
		AsteroidBoss,	
		
		// PIRATES	
		PirateLight,	
		PirateMedium,
		PirateHeavy,
		PirateBoss
	};
	
	//Used in VerifyPlayer.cs | System for ensuring non-duplicates
	public enum Statistics {
		ShotsFired, //M1
		ShotsHit, //M2
		EnemiesKilled, //M3
		BombsFired, //M4
		ReloadCount, //M5
		SecretShopFound, //M6
		ItemPickups, //M7
		UpgradeCount, //M8
		DamageDealt, //M9
		DamageTaken, //M10
		GoldEarn, //M11
		GoldSpent, //M12
		PerfectRounds, //M13
		Points, // M14
		None //If none of these, set equal to this 
	};
	/// <summary>
	/// Must equal the number of Statistics entries before None.
	/// </summary>
	public static int statisticCount = 14;
}
