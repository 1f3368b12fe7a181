/*
 * Enemy bullet that lives 2.5 seconds and moves on enemy time at a speed set by its spawner. On
 * hitting the starship it spawns a hit effect, takes its damage off the player's health and
 * removes itself.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour {
	
	private float bulletSpeed;
    private int damage;

    public Light bulletLight;
	
	// Use this for initialization
	void Start () {
		Destroy(gameObject, 2.5f);

        // Only graphics settings above 0.5 keep the light on.
        if (PlayerSettings.gfxQuality < .5f)
        {

            bulletLight.gameObject.SetActive(false);
        }
        else if (PlayerSettings.gfxQuality == .5f)
        {

            bulletLight.gameObject.SetActive(false);
        }
        else
        {

            bulletLight.gameObject.SetActive(true);
        }
	}

	void Update () {
        if (Clock.clock.isPaused == false)
            transform.Translate(Vector3.forward * bulletSpeed * Clock.clock.EnemyMoveTime());
	}
	
	private void OnTriggerEnter(Collider other)
	{
        if (other.tag == "Starship")
		{	
			Instantiate(PrefabManager.prefabManager.FX_BulletHit, other.transform.position, other.transform.rotation);
		
            BattleManager.battleManager.player.ModifyHealth(-damage,false);
	
			Destroy(gameObject);
		}
	}

    /// <summary>
    /// Until SetDamage and SetBulletSpeed are called, both values stay zero and the bullet sits
    /// still.
    /// </summary>
    public void SetDamage(int amount)
    {
        damage = amount;
    }

    public void SetBulletSpeed(float amount)
    {
        bulletSpeed = amount;
    }
}
