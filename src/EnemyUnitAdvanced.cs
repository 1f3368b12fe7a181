/*
 * Gives an enemy guns that fire at the player. Update counts time only while the player is within
 * fireRange, and each time the count passes fireRate it fires either a burst or a single volley.
 * Shoot spawns one EnemyBullet per gun at that gun's offset and gives it the damage from the enemy
 * table and bulletSpeed. The canFire flag stops a new burst from starting while one is still
 * running.
 */
using UnityEngine;
using System.Collections;

public class EnemyUnitAdvanced : MonoBehaviour {

	private GameObject target;
	public GameObject bulletPrefab;

	private int damage = 1;
	public float bulletSpeed = 2.0f;

	public float fireRange = 20.0f;
	public float fireRate = 2.0f;
	public float burstAmount = 1;
	public float burstDelay;
	private float fireTimer;

	private bool canFire;

	public int numGuns = 2;
	public float[] gunPositionX = new float[2];
	public float[] gunPositionZ = new float[2];

	void Start () {

		fireTimer = 0;
		canFire = true;

		target = BattleManager.battleManager.goPlayer;

		// Damage comes from the enemy data table, indexed by the enemyID of the EnemyUnit on the
		// same object, so that component must be present when Start runs.
		damage = BattleManager.battleManager.enemyData.enemyData[GetComponent<EnemyUnit>().enemyID].damage;
	}

	void Update () {

		if( numGuns > 0 )
		{
			if( Vector3.Distance( transform.position, target.transform.position ) <= fireRange )
			{
				fireTimer += Clock.clock.deltaTime;

				// The timer keeps counting during a burst but is not reset. So a volley that comes
				// due mid-burst fires as soon as canFire returns.
				if( fireTimer > fireRate && canFire == true )
				{
					if( burstAmount > 0 )
					{
						StartCoroutine( BurstFire() );
					}
					else
					{
						Shoot();
					}

					fireTimer = 0;
				}
			}
		}
	}

	/// <summary>
	/// Fires burstAmount volleys with burstDelay seconds between them. For example, 3 and 0.2 give
	/// volleys at 0, 0.2 and 0.4 s. WaitForSeconds runs on Unity's scaled time, not the Clock.
	/// </summary>
	IEnumerator BurstFire()
	{
		canFire = false;

		for( int i = 0; i < burstAmount; i++ )
		{
			Shoot();
			yield return new WaitForSeconds( burstDelay );
		}

		canFire = true;
	}

	void Shoot()
	{
		if( BattleManager.battleManager.waveSystem.ShootingAllowed() ) 
		{
			// gunPositionX and gunPositionZ must each hold at least numGuns entries. The offsets
			// are added in world X and Z, not rotated with the ship.
			for( int i = 0; i < numGuns; i++ )
			{
				float posX = transform.position.x + gunPositionX[i];
				float posZ = transform.position.z + gunPositionZ[i];

				GameObject bulletClone = (GameObject) Instantiate( bulletPrefab, new Vector3( posX, transform.position.y, posZ ), transform.rotation );
				bulletClone.GetComponent<EnemyBullet>().SetDamage( damage );
				bulletClone.GetComponent<EnemyBullet>().SetBulletSpeed( bulletSpeed );
			}
		}
	}
}
