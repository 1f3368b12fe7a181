/*
 * Auxiliary turret that periodically spawns a charge projectile at its dummyBeamSpawn point.
 * Update adds Clock time while neither the clock nor the wave system is paused. Once fireRate
 * seconds pass, it instantiates chargeProj and hands it the level's damage, size and charge speed.
 * SetLevelDetails fills those values from a table for levels 0 to 10.
 */
using UnityEngine;

public class ChargeBeam : AuxTurretBase
{
    private float fireRate;
    private int damage;
    private float size;
    private float chargeSpeed;

    private float fireTimer;

    public GameObject chargeProj;
    private Transform chargeSpawn;

    void Awake()
    {
        chargeSpawn = transform.FindChild("dummyBeamSpawn").transform;
    }

    void Start()
    {
        SetLevelDetails(0);
    }

    void Update()
    {
        if (!Clock.clock.isPaused && !BattleManager.battleManager.waveSystem.isPaused)
        {
            fireTimer += Clock.clock.deltaTime;

            if (fireTimer >= fireRate)
            {
                GameObject _beam = (GameObject)Instantiate(chargeProj, chargeSpawn.position, chargeSpawn.rotation);
                _beam.GetComponent<ChargeProjectile>().SetValues(damage, size, chargeSpeed);
                // Resetting to zero drops any overshoot: with fireRate 10 and a timer of 10.02,
                // the next shot still waits a full 10 seconds.
                fireTimer = 0;
            }
        }
    }

    public void SetLevelDetails(int level)
    {
        // Levels outside 0 to 10 match no case and keep the previous values. Start applies level
        // 0.
        switch (level)
        {
            case 0:
                fireRate = 10.0f; damage = 3; chargeSpeed = 6.0f; size = 4.0f; break;
            case 1:
                fireRate = 10.0f; damage = 3; chargeSpeed = 5.6f; size = 4.4f; break;
            case 2:
                fireRate = 10.0f; damage = 4; chargeSpeed = 5.6f; size = 4.8f; break;
            case 3:
                fireRate = 8.2f; damage = 4; chargeSpeed = 5.6f; size = 5.2f; break;
            case 4:
                fireRate = 8.2f; damage = 5; chargeSpeed = 5.6f; size = 5.6f; break;
            case 5:
                fireRate = 8.2f; damage = 5; chargeSpeed = 4.0f; size = 6.0f; break;
            case 6:
                fireRate = 6.4f; damage = 5; chargeSpeed = 4.0f; size = 6.4f; break;
            case 7:
                fireRate = 6.4f; damage = 5; chargeSpeed = 3.2f; size = 6.8f; break;
            case 8:
                fireRate = 6.4f; damage = 7; chargeSpeed = 3.2f; size = 7.2f; break;
            case 9:
                fireRate = 4.6f; damage = 7; chargeSpeed = 3.2f; size = 7.6f; break;
            case 10:
                fireRate = 4.0f; damage = 8; chargeSpeed = 2.0f; size = 8.0f; break;
        }
    }

}
