/*
 * Player bullet that flies straight ahead on player time using the player's speed, range and
 * pierce attributes, and shows its light and tracer according to the graphics setting. On each
 * enemy contact it may set off an explosive-rounds bomb, spends one pierce and, on medium or
 * higher graphics, spawns a hit effect.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	
	private Transform _transform;

	private float bulletSpeed;
	private float pierceCount;
	private float distance;


    public Light bulletLight;
    public GameObject bulletTracer;
	
	// Use this for initialization
	void Start () {
		bulletSpeed = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.BulletSpeed, false);
		distance = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Range, false);
		pierceCount = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Pierce, false);
		
		_transform = GetComponent<Transform>();

        // There are three graphics tiers: below 0.5 shows neither light nor tracer, exactly 0.5
        // shows the tracer only, and above 0.5 shows both.
        if (PlayerSettings.gfxQuality < .5f)
        {
            bulletLight.gameObject.SetActive(false);
            bulletTracer.gameObject.SetActive(false);
        }
        else if (PlayerSettings.gfxQuality == .5f)
        {
            bulletLight.gameObject.SetActive(false);
            bulletTracer.gameObject.SetActive(true);
        }
        else
        {
            bulletLight.gameObject.SetActive(true);
            bulletTracer.gameObject.SetActive(true);
        }
			

	}
	
	// Update is called once per frame
	void Update () {		
        if (Clock.clock.isPaused == false)
        {
            _transform.Translate(Vector3.forward * bulletSpeed * Clock.clock.PlayerMoveTime());


            // Range is measured from the world origin, not from where the bullet was fired.
            if (Vector3.Distance(_transform.position, Vector3.zero) > distance)
                Destroy(gameObject);
        }
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Enemy")
        {	
			// Destroy only takes effect at the end of the frame, so the roll and decrement below
			// still run. With pierce 2 the bullet passes two enemies (2 to 1, 1 to 0) and is
			// removed at the third.
			if (pierceCount <= 0)
                Destroy(gameObject);

			// The integer overload gives 0 to 999, so the attribute acts as a chance per thousand:
			// 50 means 5%.
			float explosionChance = Random.Range(0,1000);
			if(explosionChance < BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.ExplosiveRounds, false))
			{
				BattleManager.battleManager.turretController.FireBomb(_transform.position, false);
			}
			
			pierceCount--;

            if (PlayerSettings.gfxQuality >= .5)
            {
                Instantiate(PrefabManager.prefabManager.FX_BulletHit, other.transform.position, other.transform.rotation);
            }
        }
	}
}
