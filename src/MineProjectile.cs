/*
 * Mine that drifts forward, slows down, damages the first enemy it touches and may split into
 * cluster copies. Awake sets defaults, and SetValues from the deployer then overrides damage,
 * cluster counts, speed and duration. In Update, after clusterDelay seconds, a mine whose
 * clusterLevel is below clusterTimes clones itself clusterSpawns times, arranges the clones by
 * pattern and destroys itself.
 */
using UnityEngine;

public class MineProjectile : MonoBehaviour
{

    /// <summary>
    /// Spread fans clones sideways in a row, Radial spreads them evenly from a random start angle,
    /// and None leaves them on the parent's heading.
    /// </summary>
    enum ClusterPattern { None, Spread, Radial }

    private float minSpeed, speedDegredation;
    private float rotateOffset;

    public float lifeTimer;

    private float duration;
    private int damage;
    private float speed;
    private int clusterTimes;
    private int clusterSpawns;

    [HideInInspector]
    public int clusterLevel;

    private bool canCluster;
    private int clusterDamage;
    private float clusterDuration;
    private float clusterDelay, clusterTimer;
    private float clusterOffset, clusterRotateOffset;
    private float clusterScale;

    [HideInInspector]
    public bool canHitMines;

    // enums
    private ClusterPattern clusterPattern;

    void Awake()
    {
        speed = 10.0f;
        // minSpeed is fixed here from the default speed, so it stays 5 even when SetValues later
        // sets a different speed.
        minSpeed = speed / 2;
        speedDegredation = 0.1f;
        rotateOffset = 5.0f;
        lifeTimer = 0;

        canCluster = true;
        clusterDuration = 10.0f;
        clusterSpawns = 3;
        clusterDamage = Mathf.RoundToInt((float) (damage / 2));
        clusterDelay = 5.0f;
        clusterTimer = 0;
        clusterOffset = 4.0f;
        clusterRotateOffset = 15.0f;
        clusterScale = 0.75f;

        // Awake runs inside Instantiate, so a cluster copy already has its raised clusterLevel
        // here and takes the scaling branch. Deployed mines get a random yaw of up to 5 degrees
        // instead.
        if (clusterLevel > 0)
        {
            StartCoroutine(ZalriRel.Transforms.ScaleObject(gameObject, clusterScale, 1.0f));
        }
        else
        {
            transform.Rotate(0, Random.Range(-rotateOffset, rotateOffset), 0);
        }
    }

    void Update()
    {
        if (!Clock.clock.isPaused)
        {
            clusterTimer += Clock.clock.deltaTime;
            lifeTimer += Clock.clock.deltaTime;

            // check to see if it should cluster
            if (clusterTimer >= clusterDelay && canCluster && clusterLevel < clusterTimes)
            {
                CreateClusterMine();
                Destroy(gameObject);
            }

            transform.Translate(Vector3.forward * speed * Clock.clock.deltaTime);

            // slow down over time
            speed = Mathf.Max(minSpeed, speed - speedDegredation);

            // The extra second shortens the life: with duration 12, the mine is destroyed once
            // lifeTimer passes 11.
            if (lifeTimer + 1 > duration)
            {
                Destroy(gameObject);
            }
        }
    }

    void CreateClusterMine()
    {
        float startOffset = Random.Range(0, 360);
        // Raised before the copies are made, so each copy's Awake already sees its own level.
        clusterLevel++;

        for (int i = 0; i < clusterSpawns; i++)
        {
            // Instantiating gameObject copies this mine, including its raised clusterLevel.
            GameObject clusterCopy = (GameObject)Instantiate(gameObject, transform.position, transform.rotation);
            MineProjectile mine = clusterCopy.GetComponent<MineProjectile>();
            // Only damage, duration and clusterTimes come from the parent. Speed, clusterSpawns
            // and the timers keep the copy's Awake defaults.
            mine.SetClusterValues(damage, duration, clusterTimes);
            switch (mine.clusterLevel)
            {
                case 1:
                    mine.clusterPattern = ClusterPattern.Spread;
                    break;
                case 2:
                    mine.clusterPattern = ClusterPattern.Radial;
                    break;
                default:
                    mine.clusterPattern = ClusterPattern.None;
                    break;
            }

            float offset = 0;
            float rotator = 0;

            switch (mine.clusterPattern)
            {
                case ClusterPattern.Spread:
                    // Spread with 3 clones: rotator is -15, 0 and 15, giving yaws of 15, 0 and
                    // -15. The x offsets of -4, 0 and 4 move the clones to x+4, x and x-4.
                    rotator = ((clusterSpawns - 1) * clusterRotateOffset / 2 * -1) + (i * clusterRotateOffset);
                    clusterCopy.transform.Rotate(0, -rotator, 0);

                    offset = ((clusterSpawns - 1) * clusterOffset / 2 * -1) + (i * clusterOffset);
                    clusterCopy.transform.position = new Vector3(transform.position.x - offset, transform.position.y, transform.position.z);

                    break;

                case ClusterPattern.Radial:
                    // 360 / clusterSpawns is integer division, so 3 clones sit at 120 degree steps
                    // from startOffset.
                    rotator = startOffset + (360 / clusterSpawns * i);
                    clusterCopy.transform.Rotate(0, rotator, 0);
                    break;

                default:
                    break;
            }
        }
    }

    void SetClusterValues(int _damage, float _duration, int _clusterTimes)
    {
        damage = _damage;
        duration = _duration;
        clusterTimes = _clusterTimes;
    }

    public void SetValues(params object[] parms)
    {
        damage = (int)parms[0];
        clusterTimes = (int)parms[1];
        clusterSpawns = (int)parms[2];
        speed = (float)parms[3];
        duration = (float)parms[4];

        clusterDamage = damage / 2;
    }

    void OnTriggerEnter(Collider other)
    {
        // Hitting an enemy uses up the mine. With canHitMines set, two mines that touch destroy
        // each other.
        if (other.tag == "Enemy")
        {
            other.GetComponent<EnemyUnit>().TakeDamage(damage, false, false);
            Destroy(gameObject);
        }
        if (other.tag == "MineProjectile" && canHitMines)
        {
            Destroy(gameObject);
            Destroy(other.gameObject);
        }
    }
}
