/*
 * Charged shot that grows and creeps forward until its charge timer runs out. It then flies
 * straight at a fixed speed, held at the battle's spawn height, and is destroyed beyond 120 units
 * from the origin. It damages the enemies it overlaps while charging and while flying.
 */
using UnityEngine;

public class ChargeProjectile : MonoBehaviour {

    private Transform _transform;
    private int damage;
    private float size;
    private float chargeSpeed;
    private State currentState;

    private float moveSpeed = 10.0f;
    private float chargeTimer = 5.0f;
    private float deathDistance = 120.0f;
    private float toScale = 1.0f;

	// Use this for initialization
	void Awake ()
    {
        _transform = GetComponent<Transform>();
	}

    private void Update()
    {
        if (Clock.clock.isPaused == false)
        {
            // The timer starts at 5 and drains at chargeSpeed per second, so chargeSpeed 2 charges
            // for 2.5 seconds. While chargeSpeed is still 0 the timer never runs down.
            if (chargeTimer > 0)
            {
                chargeTimer -= Clock.clock.deltaTime * chargeSpeed;
            }
            else
            {
                currentState = State.fired;
            }

            switch (currentState)
            {
                case State.charging:
                    toScale += Clock.clock.deltaTime * size;
                    _transform.localScale = new Vector3(toScale, toScale, toScale);
                    // Forward speed while charging is the current scale divided by chargeSpeed, so
                    // the shot speeds up as it grows.
                    _transform.Translate(Vector3.forward * Clock.clock.deltaTime*(toScale/chargeSpeed));
                    break;
                case State.fired:
                    _transform.Translate(Vector3.forward * Clock.clock.deltaTime * moveSpeed);
                    // The height is pinned to the spawn height on every fired frame, whatever the
                    // bullet's heading.
                    _transform.position = new Vector3(_transform.position.x, BattleManager.battleManager.GetSpawnHeight(), _transform.position.z);

                    if (Vector3.Distance(_transform.position, Vector3.zero) > deathDistance)
                    {
                        Destroy(gameObject);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Call this before charging matters. The first entry must be a boxed int damage, then a float
    /// size growth per second and a float charge speed; other types make the casts throw.
    /// </summary>
    public void SetValues(params object[] parms)
    {
        damage = (int)parms[0];
        size = (float)parms[1];
        chargeSpeed = (float)parms[2];
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.tag == "Enemy")
            other.GetComponent<EnemyUnit>().TakeDamage(damage,false,false);
    }


    private enum State
    {
        charging,
        fired
    }
}
