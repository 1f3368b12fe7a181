/*
 * Auxiliary turret that fires bursts of homing missiles at nearby enemies. While the clock and
 * wave system are unpaused and canFire is set, Update starts the BurstFire coroutine. BurstFire
 * looks for enemies within searchRadius and clears canFire. It then spawns burstAmount missiles
 * fanned around the spawn point, each aimed at a randomly chosen enemy. Finally it waits fireRate
 * seconds before allowing the next burst. SetLevelDetails picks damage, burst size, timing, range
 * and scale for levels 0 to 10.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HomingMissileBase : AuxTurretBase
{

    /// <summary>
    /// Degrees between neighbouring missiles in a burst.
    /// </summary>
    private float shotOffset = 15;

    private int missileDamage;
    private int burstAmount;
    private float burstDelay;
    private float fireRate;
    private float searchRadius;
    private float missileScale;

    private bool canFire;

    private Transform missileSpawn;
    public GameObject _missileObj;

    void Start()
    {
        SetLevelDetails(0);
        canFire = true;
    }

    void Awake()
    {
        missileSpawn = transform.FindChild("missileSpawn").transform;
    }

    void Update()
    {
        if (!Clock.clock.isPaused && !BattleManager.battleManager.waveSystem.isPaused)
        {
            if (canFire)
            {
                // A new coroutine is started every frame until one finds enemies, because canFire
                // is cleared only inside BurstFire and only when the list is not empty.
                StartCoroutine(BurstFire());
            }
        }
    }

    IEnumerator BurstFire()
    {
        List<GameObject> enemyList = BattleManager.battleManager.enemyManager.GetAllEnemiesInRange(transform.position, searchRadius);

        if (enemyList.Count > 0)
        {
            // Cleared before the first yield, so later frames do not start overlapping bursts.
            canFire = false;

            for (int i = 0; i < burstAmount; i++)
            {
                Instantiate(PrefabManager.prefabManager.FX_Smoke, missileSpawn.transform.position, missileSpawn.transform.rotation);
                // The yaw fans the burst around zero: 3 missiles 15 degrees apart get -15, 0 and
                // 15, and 2 missiles get -7.5 and 7.5.
                GameObject missile = (GameObject)Instantiate(_missileObj, missileSpawn.transform.position, Quaternion.Euler(0, ((burstAmount - 1) * shotOffset * -1 / 2) + (i * shotOffset), 0));

                // Each target is drawn independently, so several missiles may share one enemy.
                int enemyChoice = Random.Range(0, enemyList.Count);

                HomingMissile _homingMissile = missile.GetComponent<HomingMissile>();
                _homingMissile.SetTarget(enemyList[enemyChoice]);
                _homingMissile.SetValues(missileDamage, missileScale);

                yield return new WaitForSeconds(burstDelay);
            }

            SoundManager.soundManager.Play2DSound(SoundManager.Sounds.MissileDeployed, 1.0f);

            // The pause flags are checked only before a burst starts. These waits do not consult
            // them.
            yield return new WaitForSeconds(fireRate);
            canFire = true;
        }
    }

    public void SetLevelDetails(int level)
    {
        // Levels outside 0 to 10 leave the values unchanged.
        switch (level)
        {
            case 0:
                missileDamage = 25; burstAmount = 1; burstDelay = 0.0f; fireRate = 5.0f; searchRadius = 60.0f; missileScale = 0.5f;
                break;
            case 1:
                missileDamage = 25; burstAmount = 1; burstDelay = 0.0f; fireRate = 5.0f; searchRadius = 90.0f; missileScale = 0.5f;
                break;
            case 2:
                missileDamage = 25; burstAmount = 1; burstDelay = 0.0f; fireRate = 4.0f; searchRadius = 90.0f; missileScale = 0.5f;
                break;
            case 3:
                missileDamage = 50; burstAmount = 1; burstDelay = 0.0f; fireRate = 4.0f; searchRadius = 90.0f; missileScale = 0.75f;
                break;
            case 4:
                missileDamage = 50; burstAmount = 2; burstDelay = 0.0f; fireRate = 4.0f; searchRadius = 90.0f; missileScale = 0.75f;
                break;
            case 5:
                missileDamage = 50; burstAmount = 2; burstDelay = 0.0f; fireRate = 3.0f; searchRadius = 90.0f; missileScale = 0.75f;
                break;
            case 6:
                missileDamage = 75; burstAmount = 2; burstDelay = 0.0f; fireRate = 3.0f; searchRadius = 120.0f; missileScale = 1.0f;
                break;
            case 7:
                missileDamage = 75; burstAmount = 3; burstDelay = 0.0f; fireRate = 3.0f; searchRadius = 120.0f; missileScale = 1.0f;
                break;
            case 8:
                missileDamage = 75; burstAmount = 3; burstDelay = 0.0f; fireRate = 2.0f; searchRadius = 120.0f; missileScale = 1.0f;
                break;
            case 9:
                missileDamage = 75; burstAmount = 4; burstDelay = 0.0f; fireRate = 2.0f; searchRadius = 120.0f; missileScale = 1.0f;
                break;
            case 10:
                missileDamage = 100; burstAmount = 5; burstDelay = 0.0f; fireRate = 1.0f; searchRadius = 150.0f; missileScale = 1.25f;
                break;
        }
    }
}
