/*
 * Aims the player's main turret at the mouse and fires it. Each Update projects the cursor onto a
 * horizontal plane through the turret and turns to face that point. It counts down the fire timer,
 * fills the side-cannon timer and fires when the mouse input and ammo allow. Shoot spawns a fan of
 * bullets and, when the side timer is full, side-cannon bullets too, then charges ammo and the
 * fire delay. FireBomb and Reload are coroutine-gated actions that other code can also call.
 */
using UnityEngine;
using System.Collections;

public class TurretController : MonoBehaviour {

	public Plane playerPlane;
	public Ray ray;

	public GameObject bomb;
	public GameObject bullet;
	public GameObject bulletSide;
	public Light lightMuzzleFlash;

	public Transform bulletSpawnC;
	public Transform bulletSpawnL;
	public Transform bulletSpawnR;

	public Transform cannonC;
	public Transform cannonL;
	public Transform cannonR;

	private float fireTimer;
	private float sideFireTimer;
	private float sideFireRate = 2.0f;

	private bool canBomb = true;
	private float bombTimer = 1.0f;
	private bool isReloading;

	private ReloadCmp _reloadCmp;

	private float shotOffset = 2.50f;

	/// <summary>
	/// InputDisableOnUIHover clears this while the pointer is over a UI object, so clicks on the UI
	/// do not fire the turret.
	/// </summary>
	public bool canInteractBattle = true;

	void Start()
	{
		_reloadCmp = GameObject.Find( cConstants.RELOADPREFAB ).GetComponent<ReloadCmp>();

		Reload( false );
		UpdateAttributes();
	}

	void Update ()
	{
		if( !Clock.clock.isPaused && canInteractBattle == true && BattleManager.battleManager.player.GetHealth() > 0 )
		{
			playerPlane = new Plane( Vector3.up, transform.position );
			ray = Camera.main.ScreenPointToRay( Input.mousePosition );

			float hitdist = 0.0f;
			if( playerPlane.Raycast( ray, out hitdist ) )
			{
				Vector3 targetPoint = ray.GetPoint( hitdist );

				Quaternion targetRotation = Quaternion.LookRotation( targetPoint - transform.position );
				this.transform.rotation = targetRotation;
			}

			// HyperBlasters scales how fast the delay that Shoot sets from FireRate drains. The
			// timer never goes below zero.
			fireTimer = Mathf.Max( fireTimer - ( ( Clock.clock.deltaTime ) * BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.HyperBlasters ) ), 0.0f );
			// Side cannons join a shot once this reaches sideFireRate (2.0). SuperSideCannons is
			// the rate at which it fills.
			sideFireTimer += ( Clock.clock.deltaTime ) * BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.SuperSideCannons );

			// A fresh click always fires. Holding the button fires again only when autofire is
			// unlocked.
			if( ( ( ( Input.GetMouseButton( 0 ) && BattleManager.battleManager.player.GetAutofire() == true ) || Input.GetMouseButtonDown( 0 ) ) ) )
			{
				if( ( fireTimer <= 0.0f ) && ( BattleManager.battleManager.player.GetAmmo() > 0 ) && !isReloading )
				{
					if( ( sideFireTimer >= sideFireRate ) )
					{
						Shoot( true );
						sideFireTimer = 0.0f;
					}
					else
					{
						Shoot( false );
					}
				}
			}

			// Holding the button with no ammo left starts a timed reload. isReloading keeps it
			// from starting twice.
			if( Input.GetMouseButton( 0 ) && BattleManager.battleManager.player.GetAmmo() <= 0 && !isReloading )
			{
				StartCoroutine( Reload() );
			}

			if( lightMuzzleFlash.intensity > 0.0f )
			{
				// From the 10 set by Shoot, the flash fades over 20 frames.
				lightMuzzleFlash.intensity -= 0.5f;
			}
		}
	}

	private void Shoot( bool sidesFireToo )
	{
		lightMuzzleFlash.intensity = 10.0f;

		float accuracy = BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.Accuracy );
		// One random yaw offset is shared by every bullet in the shot, including side bullets.
		float offset = Random.Range( -accuracy, accuracy );

		Quaternion rotOffset = Quaternion.Euler( 0, offset, 0 ) * bulletSpawnC.transform.rotation;
		Vector3 spawnPos;

		int numShots = (int) BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.NumShots );
		float spacing = shotOffset;

		cannonC.animation.Play();

		if( BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.MegaSpread, true ) > 0.0f )
		{
			// Only this shot takes the wider spacing; shotOffset keeps the normal one.
			spacing = 7.50f;
			// MegaSpread adds 5 bullets and widens the fan. For example, 1 base shot becomes 6
			// bullets at -18.75, -11.25, -3.75, 3.75, 11.25 and 18.75 degrees.
			numShots += 5;
		}

		for( int i = 0; i < numShots; i++ )
		{
			spawnPos = new Vector3( bulletSpawnC.transform.position.x, BattleManager.battleManager.GetSpawnHeight(), bulletSpawnC.transform.position.z );

			// The angles are centred on the cannon. For example, 3 shots at 2.5 spacing fire at
			// -2.5, 0 and 2.5 degrees.
			GameObject bulletClone = (GameObject) Instantiate( bullet, spawnPos, rotOffset * Quaternion.Euler( 0, ( numShots - 1 ) * spacing * -1 / 2 + i * spacing, 0 ) );
		}

		SoundManager.soundManager.Play2DSound( SoundManager.Sounds.PlayerLaser );

		if( sidesFireToo == true )
		{
			// A SideCannons level above 0 fires the left cannon, and above 1 the right as well.
			if( BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.SideCannons, true ) > 0.0f )
			{
				cannonL.animation.Play();
				spawnPos = new Vector3( bulletSpawnL.transform.position.x, BattleManager.battleManager.GetSpawnHeight(), bulletSpawnL.transform.position.z );
				Instantiate( bulletSide, spawnPos, rotOffset );
			}

			if( BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.SideCannons, true ) > 1.0f )
			{
				cannonR.animation.Play();
				spawnPos = new Vector3( bulletSpawnR.transform.position.x, BattleManager.battleManager.GetSpawnHeight(), bulletSpawnR.transform.position.z );
				Instantiate( bulletSide, spawnPos, rotOffset );
			}

			SoundManager.soundManager.Play2DSound( SoundManager.Sounds.PlayerSideCannon );
		}

		// The next shot waits until Update drains this FireRate value to zero.
		fireTimer = BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.FireRate );
		// The player stat counts the base NumShots value, while the statistics log below counts
		// numShots, which includes the MegaSpread bullets.
		BattleManager.battleManager.player.ModifyStat( Player.Statistics.ShotsFired, (int) BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.NumShots ) ); // add shots fired
		BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.ShotsFired, numShots );
		// Each shot costs one ammo, whatever the number of bullets.
		BattleManager.battleManager.player.ModifyAmmo( -1 ); // take ammo
	}

	public void FireBomb( Vector3 startPosition, bool dontModifyCount = false )
	{
		// canBomb allows one bomb per bombTimer seconds. dontModifyCount launches a bomb without
		// taking one from the player's count.
		if( canBomb == true )
		{
			canBomb = false;

			if( dontModifyCount == false )
			{
				BattleManager.battleManager.player.ModifyBombs( -1 );
			}
			
			Instantiate( bomb, startPosition, Quaternion.identity );
			StartCoroutine( BombDelay() );

			BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.BombsFired, 1 );
		}
	}

	public IEnumerator BombDelay()
	{
		yield return new WaitForSeconds( bombTimer );

		canBomb = true;
	}

	public IEnumerator Reload( bool instant = false )
	{
		// An instant reload skips the reload display and the wait. Either way, ammo is set to the
		// MaxAmmo value.
		if( !instant )
		{
			_reloadCmp.Init();
			
			isReloading = true;
			yield return new WaitForSeconds( BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.ReloadRate ) );
		}
		
		BattleManager.battleManager.player.ModifyAmmo( (int) BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.MaxAmmo ), true );
		isReloading = false;

		BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.ReloadCount, 1 );
	}

	public void UpdateAttributes()
	{
		BattleManager.battleManager.player.GetAttribute( cConstants.Attributes.FireRate );
	}
}
