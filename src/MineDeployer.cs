/*
 * Auxiliary turret that launches a fan of mines on a timer. While neither the clock nor the wave
 * system is paused, Update adds time. Every fireRate seconds it spawns numShots MineProjectile
 * copies at mineSpawn, spreading their yaw by shotOffset. It passes each mine the level's damage,
 * cluster settings, speed and duration, then plays the deploy sound. SetLevelDetails holds the
 * table for levels 0 to 10.
 */
using UnityEngine;

public class MineDeployer : AuxTurretBase
{

    private float fireTimer;

    private float fireRate;
    private int mineDamage;
    private float mineSpeed;
    private float mineDuration;

    private int clusterTimes;
    private int clusterSpawns;

    public GameObject mineProjectile;

    private Transform mineSpawn;

    /// <summary>
    /// Starts at 2. Only the level 10 case sets it, to 3.
    /// </summary>
    private int numShots = 2;

    private float shotOffset = 15;

    void Start()
    {
        SetLevelDetails(0);
        mineSpawn = transform.FindChild("mineSpawn").transform;
    }

    void Update()
    {
        if (!Clock.clock.isPaused && !BattleManager.battleManager.waveSystem.isPaused)
        {
            fireTimer += Clock.clock.deltaTime;

            if (fireTimer >= fireRate)
            {
                for (int i = 0; i < numShots; i++)
                {
                    // With 2 shots 15 degrees apart the yaws are -7.5 and 7.5. With 3 shots they
                    // are -15, 0 and 15.
                    GameObject _mine = (GameObject)Instantiate(mineProjectile, mineSpawn.position, Quaternion.Euler(0, ((numShots - 1) * shotOffset * -1 / 2) + (i * shotOffset), 0));
                    // The argument order and boxed types must match MineProjectile.SetValues: int
                    // damage, int clusterTimes, int clusterSpawns, float speed, float duration.
                    _mine.GetComponent<MineProjectile>().SetValues(mineDamage, clusterTimes, clusterSpawns, mineSpeed, mineDuration);
                }

                // Reset to zero rather than reduced by fireRate, so any time past the threshold is
                // discarded.
                fireTimer = 0;

                SoundManager.soundManager.Play2DSound(SoundManager.Sounds.MineDeployed, 1.0f);
            }
        }
    }

    public void SetLevelDetails(int level)
    {
        // clusterTimes is how many generations of split copies a mine may produce. It is 0 below
        // level 4, so those mines never split.
        switch (level)
        {
            case 0:
                fireRate = 10.0f; mineDamage = 15; clusterTimes = 0; clusterSpawns = 0; mineSpeed = 10.0f; mineDuration = 8.0f;
                break;
            case 1:
                fireRate = 10.0f; mineDamage = 15; clusterTimes = 0; clusterSpawns = 0; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 2:
                fireRate = 10.0f; mineDamage = 25; clusterTimes = 0; clusterSpawns = 0; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 3:
                fireRate = 8.0f; mineDamage = 25; clusterTimes = 0; clusterSpawns = 0; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 4:
                fireRate = 8.0f; mineDamage = 25; clusterTimes = 1; clusterSpawns = 2; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 5:
                fireRate = 8.0f; mineDamage = 35; clusterTimes = 1; clusterSpawns = 2; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 6:
                fireRate = 6.0f; mineDamage = 35; clusterTimes = 1; clusterSpawns = 2; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 7:
                fireRate = 6.0f; mineDamage = 35; clusterTimes = 1; clusterSpawns = 3; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 8:
                fireRate = 6.0f; mineDamage = 45; clusterTimes = 1; clusterSpawns = 3; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 9:
                fireRate = 4.0f; mineDamage = 45; clusterTimes = 1; clusterSpawns = 3; mineSpeed = 10.0f; mineDuration = 12.0f;
                break;
            case 10:
                fireRate = 3.5f; mineDamage = 60; clusterTimes = 2; clusterSpawns = 3; mineSpeed = 5.0f; mineDuration = 14.0f;
                numShots = 3;
                break;
        }
    }
}
