/*
 * Missile that flies forward, steers at its target and damages the first enemy it reaches. After a
 * 0.75 second delay it turns toward the target each frame and gains 1 unit of speed per frame.
 * With no target, it asks the enemy manager for one within 150 units every 2 seconds. A hit,
 * either by trigger or by coming within 5 units, applies damage and explodes. Any missile still
 * flying explodes after 5 seconds.
 */
using UnityEngine;

public class HomingMissile : MonoBehaviour
{

    private GameObject _target;
    private float delayTilLook, tilLookTimer;
    private float lifeTimer;
    private float speed, acceleration;
    private int damage;
    private float colBuffer;
    private float searchInterval, searchTimer;

    void Awake()
    {
        delayTilLook = 0.75f;
        tilLookTimer = 0;

        lifeTimer = 0;
        speed = 10.0f;
        acceleration = 1.0f;
        damage = 15;
        colBuffer = 5.0f;

        searchInterval = 2.0f;
        searchTimer = 0;
    }

    void Update()
    {
        if (!Clock.clock.isPaused)
        {
            tilLookTimer += Clock.clock.deltaTime;
            searchTimer += Clock.clock.deltaTime;
            lifeTimer += Clock.clock.deltaTime;

            // reach untilLook value set, track target
            if (tilLookTimer >= delayTilLook && _target != null)
            {
                transform.LookAt(_target.transform.position);
                // Acceleration is added per frame, not per second, so how fast speed grows depends
                // on the frame rate.
                speed += acceleration;

                if (Vector3.Distance(transform.position, _target.transform.position) <= colBuffer)
                {
                    HitEffect(_target.GetComponent<EnemyUnit>());
                }
            }
            // if target is gone from stage OR doesn't exist, search for a new target every 2 seconds
            if (_target == null && searchTimer >= searchInterval)
            {
                // searchTimer runs from spawn, so if the target vanishes, the next search waits
                // until 2 seconds have passed since the previous one.
                _target = BattleManager.battleManager.enemyManager.GetEnemyTargetInRange(transform.position, 150);
                searchTimer = 0;
            }
            // Move missile forward toward target
            transform.Translate(Vector3.forward * speed * Clock.clock.deltaTime);


            // if after 5 seconds, destroy
            if (lifeTimer > 5)
            {
                FXManager.fxManager.PlayEffect(FXManager.FXList.Explosion, transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Enemy")
        {
            HitEffect(other.GetComponent<EnemyUnit>());
        }
    }

    void HitEffect(EnemyUnit _enemyUnit)
    {
        _enemyUnit.TakeDamage(damage, false, false);
        FXManager.fxManager.PlayEffect(FXManager.FXList.Explosion, transform.position, Quaternion.identity);
        Destroy(gameObject);
        // Destroy waits for the frame's end, so Update must not hit again before then.
        enabled = false;
    }

    public void SetTarget(GameObject target) { _target = target; }

    public void SetValues(params object[] parms)
    {
        // The values are unboxed, so the first argument must be a boxed int and the second a boxed
        // float, or the cast throws InvalidCastException.
        damage = (int) parms[0];
        transform.localScale = new Vector3((float) parms[1], (float) parms[1], (float) parms[1]);
    }
}
