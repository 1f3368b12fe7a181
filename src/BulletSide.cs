/*
 * Side bullet with the same flight, graphics tiers and pierce spending as the main player bullet,
 * but at half the bullet speed attribute. It has no explosive-rounds roll, and its range check
 * runs only every tenth frame.
 */
using UnityEngine;

public class BulletSide : MonoBehaviour {
	
	private Transform _transform;

	private float bulletSpeed;
	private float pierceCount;
	private float distance;

    public Light bulletLight;
    public GameObject bulletTracer;
	
	// Use this for initialization
	void Start () {
		// This is half of the bullet speed attribute; for example, 40 gives 20.
		bulletSpeed = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.BulletSpeed, false)/2;
		pierceCount = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Pierce, false);
		distance = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.Range, false);
		
		_transform = GetComponent<Transform>();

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
	                
        	// The distance test only runs on frames whose number divides by 10, so the bullet can
        	// overshoot its range by up to nine frames of travel.
        	if(Time.frameCount % 10 == 0 && Vector3.Distance(_transform.position, Vector3.zero) > distance)
	            Destroy(gameObject);
            
        }
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Enemy")
		{	
			// Destroy is deferred to the end of the frame. Pierce is spent once per enemy, so
			// pierce 1 passes one enemy and is removed at the second.
			if (pierceCount <= 0)
                Destroy(gameObject);

			pierceCount--;

            if (PlayerSettings.gfxQuality >= .5)
            {
                Instantiate(PrefabManager.prefabManager.FX_BulletHit, other.transform.position, other.transform.rotation);
            }
		}
	}
}
