/*
 * Holds the player ship's run state: ammo, health, bombs, gold, score, point multiplier, shot
 * counts and attribute levels. Other components change it through the Modify methods and read it
 * through the Get methods, and most changes push a refresh to the UI manager. Awake creates
 * attributeData before Start's ResetStats reads max ammo and health from it. Update applies
 * auto-repair. When health first reaches zero, StarshipDestroyed starts the game-over and
 * explosion coroutines.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {

	public enum Statistics
	{
		Gold,
		Score,
		ShotsFired,
		ShotsHit,
	}
	
	private int ammo;
	private int health;
	private int bombs;
	private int gold;
	private int upgradeCount;

	/// <summary>
	/// Scales score gains in ModifyStat. SetPointShipMultiplier keeps it at or below
	/// pointShipMultiplierMax.
	/// </summary>
	private float pointShipMultiplier;
	private float pointShipMultiplierMax;

	private int score;

	private float shotsFired;
	private float shotsHit;

	private float autoRepairTimer;

	private bool isDead;
	private bool isImmune;

	[HideInInspector]
	public AttributeData attributeData;

	[HideInInspector]
	public int maxBombs = 3;

	/// <summary>
	/// One level per aux turret slot. ResetStats sets each slot to -1.
	/// </summary>
	private int[] auxTurretLevels;

	[HideInInspector]
	public int auxTurretMaxLevel = 10;

	private GameObject[] sideCannons = new GameObject[2];

	void Awake () 
	{
		attributeData = new AttributeData();
		// These child paths must exist under the turret. Index 0 is the left mount and index 1 the
		// right, which matches how ModifyAttributeLevel reveals them by SideCannons level.
		sideCannons[0] = transform.FindChild( cConstants.TURRET ).FindChild( "anchor_GunMountLeft" ).FindChild( "cannon_level0" ).FindChild( "cannon" ).gameObject;
		sideCannons[1] = transform.FindChild( cConstants.TURRET ).FindChild( "anchor_GunMountRight" ).FindChild( "cannon_level0" ).FindChild( "cannon" ).gameObject;

		sideCannons[0].SetActive( false );
		sideCannons[1].SetActive( false );
	}
	
	void Start ()
	{
		ResetStats();

		if( !PlayerSettings.hideInstructions )
		{
			PopupManager.popupManager.SetActivePopup( PopupManager.Popups.Interface );
		}

		PlayerSettings.SetKey( PlayerSettings.PlayerKey.timesPlayed, 1 );

		if( cConstants.platform == cConstants.Platform.web )
		{
			Application.ExternalCall( "kongregate.stats.submit", "Times Played", PlayerSettings.timesPlayed );
		}
	}

	void Update()
	{
		if( !Clock.clock.isPaused && !BattleManager.battleManager.waveSystem.isPaused )
		{
			// Repair runs only when the AutoRepair level is above zero and health is not at the
			// MaxHealth value. Each time the accumulated Clock time passes the AutoRepair
			// attribute value, it adds cConstants.autoRepairAmount and restarts the count.
			if( GetAttribute( cConstants.Attributes.AutoRepair, true ) > 0 && GetHealth() != GetAttribute( cConstants.Attributes.MaxHealth ) )
			{
				autoRepairTimer += Clock.clock.deltaTime;

				if( BattleManager.battleManager.uiManager.currentRepairState != UIManager.RepairState.Repairing )
				{
					BattleManager.battleManager.uiManager.SwitchRepairState( UIManager.RepairState.Repairing );
				}

				if( autoRepairTimer > GetAttribute( cConstants.Attributes.AutoRepair ) )
				{
					ModifyHealth( cConstants.autoRepairAmount );
					autoRepairTimer = 0.0f;
				}
			}
		}
	}

	public void CheatImmune()
	{
		isImmune = true;
	}

	public void ModifyStat( Statistics stat, int amount, bool bonusPointMultiplier = true )
	{
		switch( stat )
		{
			case Statistics.Score:
				if( bonusPointMultiplier == true )
				{
					// The product is truncated. For example, 25 points at a 1.3 multiplier adds
					// 32. The Points statistic below still gets the raw 25.
					score += (int) ( amount * pointShipMultiplier );
				}
				else
				{
					score += amount;
				}

				// The score is written to PlayerPrefs on every change.
				PlayerPrefs.SetInt( cConstants.PLAYERPREFSSCORE, score );

				BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.Points, amount );

				break;
			case Statistics.ShotsFired:
				shotsFired += amount;
				break;
			case Statistics.ShotsHit:
				shotsHit += amount;
				break;
			case Statistics.Gold:

				// Negative gold means spending, which plays the coin sound; the buy buttons
				// log it as spent.
				if( amount < 0 )
				{
					SoundManager.soundManager.Play2DSound( SoundManager.Sounds.Coin );
				}
				else
				{
					BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.GoldEarn, amount );
				}

				gold += amount;
				break;
			default:
				break;
		}

		BattleManager.battleManager.uiManager.UpdateLabels();
	}

	public void ModifyAmmo( int amount, bool set = false )
	{
		if( set == true )
		{
			ammo = amount;
		}
		else
		{
			// Adding clamps the result to between 0 and the MaxAmmo value. For example, 8 + 5 with
			// a max of 10 gives 10. Set mode stores the amount without clamping.
			ammo = (int) Mathf.Min( ( ammo + amount ), GetAttribute( cConstants.Attributes.MaxAmmo ) );
			ammo = Mathf.Max( 0, ammo );
		}

		BattleManager.battleManager.uiManager.UpdateLabels();
	}

	public void ModifyBombs( int amount, bool set = false )
	{
		if( set == true )
		{
			bombs = amount;
		}
		else
		{
			// Clamped to 0..maxBombs, which is 3 unless ExtraBombSlot raises it to 4.
			bombs = Mathf.Min( bombs + amount, maxBombs );
			bombs = Mathf.Max( 0, bombs );
		}

		BattleManager.battleManager.uiManager.UpdateBombs();
	}

	public void ModifyHealth( int amount, bool set = false )
	{
		// Any negative amount counts as a hit. It is logged as damage taken even when the ship is
		// immune.
		bool hit = amount < 0 ? true : false;

		if( hit == true )
		{
			BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.DamageTaken, Mathf.Abs( amount ) );
		}

		// This is the same value GetAttribute(MaxHealth) returns, read straight from the table.
		float maxHealth = attributeData.attributeData[(int) cConstants.Attributes.MaxHealth].levelValues[attributeData.attributeData[(int) cConstants.Attributes.MaxHealth].level];

		if( isImmune == false )
		{
			health += amount;
			// Health is capped only at the top. isDead makes the game-over sequence start once, on
			// the first drop to zero or below.
			health = (int) Mathf.Min( health, maxHealth );

			if( ( health <= 0 ) && ( isDead == false ) )
			{
				isDead = true;
				StarshipDestroyed();
			}
		}

		BattleManager.battleManager.uiManager.UpdateDamageWarning( (float) health / maxHealth, health );

		BattleManager.battleManager.uiManager.UpdateHPBar( hit );

		if( ( health == maxHealth ) && ( GetAttribute( cConstants.Attributes.AutoRepair, true ) > 0 ) )
		{
			BattleManager.battleManager.uiManager.SwitchRepairState( UIManager.RepairState.On );
		}
	}

	/// <summary>
	/// The amount is added first, and set mode then overwrites the result with the amount. For
	/// example, a max of 2 with amount 0.5 gives 2.5, or 0.5 in set mode.
	/// </summary>
	public float ModifyPointMultiplierMax( float amount, bool set = false )
	{
		pointShipMultiplierMax += amount;

		if( set == true )
		{
			pointShipMultiplierMax = amount;
		}

		return pointShipMultiplierMax;
	}

	public float GetHitrate()
	{
		if( shotsHit > 0 )
		{
			// Rounded to a whole percentage. For example, 30 hits from 40 shots gives 75. With no
			// hits the result is 0.
			return Mathf.RoundToInt( ( shotsHit / shotsFired ) * 100.0f );
		}
		else
		{
			return 0.0f;
		}
	}

	public float GetPointShipMultiplier( bool returnMax = false )
	{
		if( returnMax == true )
		{
			return pointShipMultiplierMax;
		}
		else
		{
			return pointShipMultiplier;
		}
	}

	public int GetScore()
	{
		return score;
	}

	public int GetAmmo()
	{
		return ammo;
	}

	public int GetBombs()
	{
		return bombs;
	}

	public int GetHealth()
	{
		return health;
	}

	public int GetGold()
	{
		return gold;
	}

	public int GetUpgradeCount()
	{
		return upgradeCount;
	}

	public bool GetAutofire()
	{
		// Both GetAutofire and GetPierce report true only when the attribute is at its maxLevel.
		if( attributeData.attributeData[(int) cConstants.Attributes.Autofire].level == attributeData.attributeData[(int) cConstants.Attributes.Autofire].maxLevel )
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public bool GetPierce()
	{
		if( attributeData.attributeData[(int) cConstants.Attributes.Pierce].level == attributeData.attributeData[(int) cConstants.Attributes.Pierce].maxLevel )
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// With getLevel, returns the current level index as a float. Otherwise it returns the value
	/// stored for that level.
	/// </summary>
	public float GetAttribute( cConstants.Attributes attribute, bool getLevel = false )
	{
		int index = attributeData.attributeData[(int) attribute].level;

		if( getLevel == true )
		{
			return index;
		}
		else
		{
			return attributeData.attributeData[(int) attribute].levelValues[index];
		}
	}

	/// <summary>
	/// Each call counts one UpgradeCount statistic and adds the level argument to upgradeCount,
	/// even in set mode. The new level is clamped to 0..maxLevel and returned.
	/// </summary>
	public int ModifyAttributeLevel( cConstants.Attributes attribute, int level, bool setLevel = false )
	{
		BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.UpgradeCount, 1 );

		upgradeCount += level;

		int oldLevel = attributeData.attributeData[(int) attribute].level;

		if( setLevel == true )
		{
			attributeData.attributeData[(int) attribute].level = Mathf.Min( Mathf.Max( 0, level ), attributeData.attributeData[(int) attribute].maxLevel );
		}
		else
		{
			attributeData.attributeData[(int) attribute].level = Mathf.Clamp( attributeData.attributeData[(int) attribute].level + level, 0, attributeData.attributeData[(int) attribute].maxLevel );
		}

		int newLevel = attributeData.attributeData[(int) attribute].level;

		if( attribute == cConstants.Attributes.MaxHealth && newLevel != oldLevel && newLevel >= 0 )
		{
			// Health moves by the difference between the new and old max values. For example,
			// going from a max of 100 to 150 adds 50 health.
			ModifyHealth( (int) ( attributeData.attributeData[(int) cConstants.Attributes.MaxHealth].levelValues[newLevel] - attributeData.attributeData[(int) cConstants.Attributes.MaxHealth].levelValues[oldLevel] ) );
			BattleManager.battleManager.uiManager.UpdateHPBarFrame( newLevel );
		}

		if( attribute == cConstants.Attributes.AutoRepair && newLevel > 0 )
		{
			BattleManager.battleManager.uiManager.SwitchRepairState( UIManager.RepairState.On );
		}

		if( attribute == cConstants.Attributes.TurretSlots )
		{
			BattleManager.battleManager.uiManager.buttonExpansionShop.SetActive( true );
		}

		if( attribute == cConstants.Attributes.TurretSlots && newLevel == 1 )
		{
			transform.FindChild( "prefabStarship" ).FindChild( "expansion_left" ).gameObject.SetActive( false );
		}

		if( attribute == cConstants.Attributes.TurretSlots && newLevel == 2 )
		{
			transform.FindChild( "prefabStarship" ).FindChild( "expansion_right" ).gameObject.SetActive( false );
		}

		if( attribute == cConstants.Attributes.SideCannons && newLevel > 0 )
		{
			// Level 1 shows the left cannon and level 2 the right. sideCannons has only these two
			// entries.
			sideCannons[newLevel - 1].SetActive( true );
		}

		if( attribute == cConstants.Attributes.ExtraBombSlot && newLevel == 1 )
		{
			// The raised cap takes effect before the bonus bomb, so a full rack of 3 can grow to
			// 4.
			maxBombs = 4;
			ModifyBombs( 1 );
		}

		return attributeData.attributeData[(int) attribute].level;
	}

	public void SetPointShipMultiplier( float amount, bool reset = false )
	{
		// The value is capped at the max and then rounded to two decimals. For example, 1.2 +
		// 0.057 gives 1.26. Reset overrides all of this with 1.0.
		pointShipMultiplier = Mathf.Min( pointShipMultiplier + amount, pointShipMultiplierMax );
		pointShipMultiplier = Mathf.Round( pointShipMultiplier * 100.0f ) / 100.0f;

		if( reset == true )
		{
			pointShipMultiplier = 1.0f;
		}

		BattleManager.battleManager.uiManager.UpdateLabels();
	}

	private void StarshipDestroyed()
	{
		SoundManager.soundManager.Play2DSound( SoundManager.Sounds.SpeechGameOver );
		StartCoroutine( GameOver() );
		StartCoroutine( ExplodeEffectDelay() );
	}

	IEnumerator ExplodeEffectDelay()
	{
		float val = 1.0f;

		// Spawns 100 explosions at random points. The gap between them is (100 - val) / 1000
		// seconds, with val multiplied by 1.5 each pass: about 0.0985 s first, then 0.0978 s.
		for( int i = 0; i < 100; i++ )
		{
			FXManager.fxManager.PlayEffect( FXManager.FXList.Explosion, new Vector3( Random.Range( -45, 45 ), 10.0f, Random.Range( -14, 14 ) ), Quaternion.identity );
			val *= 1.5f;
			yield return new WaitForSeconds( ( 100.0f - val ) / 1000.0f );
		}
	}

	/// <summary>
	/// Buttons are disabled and the wave paused at once. The death sound plays after 1.5 s and the
	/// game-over popup after 2 s.
	/// </summary>
	IEnumerator GameOver()
	{
		BattleManager.battleManager.uiManager.DisableButtons();
		BattleManager.battleManager.waveSystem.PauseWave();
		yield return new WaitForSeconds( 1.5f );
		SoundManager.soundManager.Play2DSound( SoundManager.Sounds.PlayerDeath );
		yield return new WaitForSeconds( 0.5f );
		PopupManager.popupManager.SetActivePopup( PopupManager.Popups.GameOver );

		// On web, every play count divisible by 4 also shows the IOSCallout popup.
		if( ( cConstants.platform == cConstants.Platform.web ) && ( ( PlayerSettings.timesPlayed % 4 ) == 0 ) )
		{
			PopupManager.popupManager.SetActivePopup( PopupManager.Popups.IOSCallout, true );
		}
	}

	private void RatingCallback( bool result )
	{
		// On a positive answer it records that the player rated and opens the app store link.
		if( result == true )
		{
			PlayerSettings.SetKey( PlayerSettings.PlayerKey.hasRated, true );
			Application.OpenURL( cConstants.appStoreLink );
		}
	}

	public void SetAuxTurretLevel( cConstants.AuxTurrets auxTurret, int level )
	{
		// The stored level is capped at auxTurretMaxLevel, then handed to the matching turret
		// component through the aux turret manager.
		auxTurretLevels[(int) auxTurret] = Mathf.Min( level, auxTurretMaxLevel );

		switch( auxTurret )
		{
			case cConstants.AuxTurrets.HomingMissiles:
				BattleManager.battleManager.auxTurretManager.GetTurretGameObject( auxTurret ).GetComponent<HomingMissileBase>().SetLevelDetails( level );
				break;
			case cConstants.AuxTurrets.MineDeployer:
				BattleManager.battleManager.auxTurretManager.GetTurretGameObject( auxTurret ).GetComponent<MineDeployer>().SetLevelDetails( level );
				break;
			case cConstants.AuxTurrets.MoneyGenerator:
				BattleManager.battleManager.auxTurretManager.GetTurretGameObject( auxTurret ).GetComponent<MoneyGenerator>().SetLevelDetails( level );
				break;
			case cConstants.AuxTurrets.ChargeBeam:
				BattleManager.battleManager.auxTurretManager.GetTurretGameObject( auxTurret ).GetComponent<ChargeBeam>().SetLevelDetails( level );
				break;
		}
	}

	public int GetAuxTurretLevel( cConstants.AuxTurrets auxTurret )
	{
		return auxTurretLevels[(int) auxTurret];
	}

	private void ResetStats()
	{
		pointShipMultiplier = 1.0f;
		pointShipMultiplierMax = 1.0f;

		ammo = (int) GetAttribute( cConstants.Attributes.MaxAmmo );
		health = (int) GetAttribute( cConstants.Attributes.MaxHealth );
		// Bombs start at 3, the same as the default maxBombs.
		bombs = 3;
		gold = 0;

		score = 0;
		shotsHit = 0;
		shotsFired = 0;

		autoRepairTimer = 0.0f;

		isDead = false;
		upgradeCount = 0;

		auxTurretLevels = new int[cConstants.auxTurretCount];

		for( int i = 0; i < auxTurretLevels.Length; i++ )
		{
			auxTurretLevels[i] = -1;
		}

		BattleManager.battleManager.uiManager.UpdateBombs();
	}
}
