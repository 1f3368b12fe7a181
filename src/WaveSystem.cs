/*
 * Runs the wave loop of a battle. SetWave loads a wave's settings, either from the wave table or,
 * past its last entry, by stepping the previous wave's values toward harder endless limits, and it
 * resets the per-wave counters and timers. Update advances wave time, spawns weighted random
 * enemies at a shrinking interval and starts scripted sequences and dialogs at their listed times.
 * Once play time is up and no wave enemies are left, Update pauses itself and pays DoWaveBonus.
 * Other code keeps the counts current through the Modify methods.
 */
using UnityEngine;
using System.Collections;
using ZalriRel;

public class WaveSystem : MonoBehaviour
{
    /// <summary>
    /// This pause applies to this system only; Update also halts while the global clock is paused.
    /// </summary>
    public bool isPaused;

    /// <summary>
    /// This is set once the current wave's bonus is shown, so the bonus fires once per wave;
    /// SetWave clears it.
    /// </summary>
    private bool showedBonus;
    private bool itemDropsAllowed;

    private int enemySpawnCounter;
    private int curWave;

    [HideInInspector]
    public int waveSpawnCounter;
    [HideInInspector]
    public int waveKillCounter;
    [HideInInspector]
    public float activeWaveEnemies;

    private float waveStartedTime;
    private float curWaveTime;
    private float nextWaveStartTime;

    /// <summary>
    /// A value of -1 means nothing is pending; otherwise the field holds the wave time at which the
    /// next dialog or sequence starts.
    /// </summary>
    private float curWaveNextDialog = -1;
    private float curWaveNextSequence = -1;
    /// <summary>
    /// This is the clock time of the last random spawn tick; the next tick is due once
    /// _waveSpawnRate seconds have passed.
    /// </summary>
    private float lastSpawned;
    private float pointTimer;

    private int curWaveDialogCount;
    private int curWaveSequenceCount;

    /// <summary>
    /// This is the highest wave taken from the wave table; later waves are generated. Start
    /// replaces it with the table length minus one.
    /// </summary>
    private int wavesBeforeProgressive = 17;


    private int _waveDialogCount;
    private float[] _waveDialogTimes;
    private DialogDef[] _waveDialog;
    private int _waveMaxSpawn = -1;
    private bool _isChallengeWave;
    private bool _waveOverrideShatter = true;
    private bool _waveOverrideAllowShooting = true;
    private float _waveTime = 30;
    private int[] _waveEnemyList;
    private int[] _waveEnemyChances;
    private float _waveMoveSpeed = 1.0f;
    private float _waveEnemyAcceleration;
    private float _waveMinSpawnRate = .5f;
    /// <summary>
    /// Seconds between random spawn ticks. After each tick it changes by _waveSpawnRateGrowth but
    /// never drops below _waveMinSpawnRate.
    /// </summary>
    private float _waveSpawnRate = 3;
    private float _waveSpawnRateGrowth = -0.15f;
    private int _wavePowerupChance = 5;
    private bool _waveForcePowerup;
    private float _waveBreakTime = 10;
    private float _waveHPMultiplier = 1;

    private bool _waveHasSequence;
    private bool _allowRandomInSequence;
    private float _randomStartTime;
    private int _sequenceCount;
    private float[] _waveSequenceTimes = new float[1];
    private System.Collections.Generic.List<SequenceDef> _wavesequence = new System.Collections.Generic.List<SequenceDef>();

    void Start()
    {
        isPaused = false;
        enemySpawnCounter = 0;
        lastSpawned = 0f;
        curWave = 1;
        // SetWave(1) runs while wavesBeforeProgressive still holds 17; the table-based limit set
        // below only applies from the next SetWave.
        SetWave(curWave);
        // The wave start and the next wave time are rebased to zero here, although SetWave had
        // based them on the clock.
        waveStartedTime = 0;
        curWaveTime = 0;
        nextWaveStartTime = _waveTime + _waveBreakTime;
        pointTimer = 0;
        wavesBeforeProgressive = BattleManager.battleManager.waveData.waveData.Length-1;
    }

    // Update is called once per frame
    void Update()
    {
        if (Clock.clock.isPaused == false && isPaused == false)
        {

            if(cConstants.debugMode == true)
            {
                BattleManager.battleManager.uiManager.labelWavetime.guiText.text = "WT: " + Mathf.RoundToInt(curWaveTime) + "/" + _waveTime;
            }

            curWaveTime += Clock.clock.deltaTime;

            // The left side is when play time ends (start plus wave time), and the right side is
            // the start plus the elapsed wave time. For example, wave time 30 and break 10 from
            // start 0 give 40 - 10 = 30, which is met once 30 seconds have passed and no wave
            // enemies remain.
            if (nextWaveStartTime - _waveBreakTime <= curWaveTime + waveStartedTime && showedBonus == false && activeWaveEnemies <= 0)
            {
                PauseWave();
                showedBonus = true;
                
                // The kill ratio is computed in floats, so 18 kills of 20 spawns gives 0.9. The
                // wave stays paused here until ResumeWave is called.
                object[] waveBonusDetails = DoWaveBonus(curWave, (float)waveKillCounter / (float)waveSpawnCounter);

                BattleManager.battleManager.uiManager.CreateWaveBonus(new object[]{waveKillCounter,waveSpawnCounter,waveBonusDetails[0],waveBonusDetails[1],waveBonusDetails[2],waveBonusDetails[3],_isChallengeWave});

                SoundManager.soundManager.Play2DSound(SoundManager.Sounds.SpeechWaveCompleted, 1.0f);
            }

            // At most one sequence starts per frame. It is started by name so that SetWave can
            // stop it with StopCoroutine under the same name.
            if(_sequenceCount > 0 && curWaveTime >= curWaveNextSequence && curWaveNextSequence != -1 && curWaveSequenceCount < _waveSequenceTimes.Length)
            {
                StartCoroutine("startSequence",new object[]{_wavesequence[curWaveSequenceCount],curWaveSequenceCount});
                curWaveSequenceCount++;
                if(curWaveSequenceCount < _waveSequenceTimes.Length)
                {
                    curWaveNextSequence = _waveSequenceTimes[curWaveSequenceCount];
                }

            }


            // Dialogs are skipped when the player has turned them off or in hardcore mode;
            // otherwise they advance the same way as sequences.
            if (PlayerSettings.ignoreDialogs == false && BattleManager.battleManager.isHardcoreMode == false && _waveDialogCount > 0 && curWaveTime >= curWaveNextDialog && curWaveNextDialog != -1 && curWaveDialogCount < _waveDialogTimes.Length)
            {
                BattleManager.battleManager.uiManager.CreateDialog(_waveDialog[curWaveDialogCount]);
                curWaveDialogCount++;
                if(curWaveDialogCount < _waveDialogTimes.Length)
                {
                    curWaveNextDialog = _waveDialogTimes[curWaveDialogCount];
                }
            }


            // A key value of 2 shows a fixed dialog entry once, then the key is set back to 1 so
            // the dialog does not repeat.
            if (BattleManager.battleManager.isHardcoreMode == true && PlayerSettings.hardcoreDialogCount == 2)
            {
                BattleManager.battleManager.uiManager.CreateDialog(BattleManager.battleManager.dialogData.dialogData[15]);
                PlayerSettings.SetKey(PlayerSettings.PlayerKey.hardcoreDialogCount,1);
            }

            // When the interval has passed but the cap, wave time or random start gate blocks
            // spawning, lastSpawned is not updated, so the check repeats every frame.
            if (lastSpawned + _waveSpawnRate <= Clock.clock.time)
            {
                if ((waveSpawnCounter < _waveMaxSpawn || _waveMaxSpawn == -1) && curWaveTime < _waveTime && curWaveTime > _randomStartTime)
                {
                    // Sequence waves only add random enemies when they allow it, but the item roll
                    // and the interval change below still run.
                    if(_waveHasSequence == false || (_waveHasSequence == true && _allowRandomInSequence == true))
                    {
                        BattleManager.battleManager.enemyManager.SpawnEnemy(ZalriRel.Utilities.WeightedChoiceInts(_waveEnemyList, _waveEnemyChances), Vector3.zero);
                    }
                    if(itemDropsAllowed == true)
                    {
                        // The integer overload gives 1 to 99, so a chance of 5 drops an item on
                        // about 5 of 99 ticks.
                        int powerupChance = Random.Range(1,100);
                        if(powerupChance <= _wavePowerupChance)
                        {
                            // The item id is drawn from 1 up to, but not including, the total item
                            // count.
                            BattleManager.battleManager.itemManager.SpawnItem(Random.Range(1,BattleManager.battleManager.itemManager.GetTotalItems()),-1,-1);
                        }

                    }
                    // With the defaults (3 seconds, growth -0.15) the interval goes 3, 2.85, 2.7
                    // and so on, and reaches the 0.5 floor after 17 ticks.
                    _waveSpawnRate = Mathf.Max(_waveSpawnRate + _waveSpawnRateGrowth, _waveMinSpawnRate);
                    lastSpawned = Clock.clock.time;
                }
            }

            BattleManager.battleManager.uiManager.UpdateWaveTimer();

            pointTimer += Clock.clock.deltaTime;
            // Every two seconds of unpaused time, this calls SetPointShipMultiplier with 0.1.
            if(pointTimer / 2 >= 1)
            {
                BattleManager.battleManager.player.SetPointShipMultiplier(0.1f, false);
                pointTimer = 0;
            }
        }
    }

    /// <summary>
    /// Spawns enemyCount enemies from the sequence's weighted list and puts each on a path unless
    /// movePattern is -1. It waits spawnRate after every spawn, plus burstDelay after every
    /// burstCount spawns. For example, 6 enemies with a burst of 3 wait spawnRate six times and
    /// burstDelay after the 3rd and 6th spawn.
    /// </summary>
    private IEnumerator startSequence(object[] parms)
    {
        SequenceDef sequenceDetails = parms[0] as SequenceDef;
        int sequenceNumber = (int)parms[1];
        int burstCounter = 0;
        for (int i = 0; i < sequenceDetails.enemyCount; i++)
        {
            burstCounter++;
            GameObject seqEnemy = BattleManager.battleManager.enemyManager.SpawnEnemy(ZalriRel.Utilities.WeightedChoiceInts(_wavesequence[sequenceNumber].enemyList, _wavesequence[sequenceNumber].enemyChances), Vector3.zero);
            if(sequenceDetails.movePattern != -1)
            {
                seqEnemy.GetComponent<EnemyUnit>().PutOnPath(sequenceDetails, i, _wavesequence[sequenceNumber].timeToFinish, _wavesequence[sequenceNumber].mirrorPattern, _wavesequence[sequenceNumber].reverseMovement, _wavesequence[sequenceNumber].pingpongMovement);
            }
            yield return new WaitForSeconds(sequenceDetails.spawnRate);
            // A burstCount of zero or less makes every spawn end a burst.
            if (burstCounter >= sequenceDetails.burstCount)
            {
                yield return new WaitForSeconds(sequenceDetails.burstDelay);
                burstCounter = 0;
            }
            yield return BattleManager.battleManager.SyncRoutine();
        }
    }

    /// <summary>
    /// Loads the given wave's settings and resets the per-wave state, then refreshes the UI,
    /// reports progress and returns the wave number unchanged.
    /// </summary>
    public int SetWave(int wave)
    {
        if(_waveHasSequence == true)
        {
            if(_sequenceCount > 0)
            {
                for (int i = 0; i < _sequenceCount; i++)
                {
                    // This stops every coroutine started under this name, so sequences from the
                    // previous wave stop spawning.
                    StopCoroutine("startSequence");
                }              
            }
        }

        showedBonus = false;

        curWave = wave;
        curWaveTime = 0;

        waveSpawnCounter = 0;
        waveKillCounter = 0;

        // The wave start is the clock time of this call; Update's end-of-wave test and the wave
        // timer are measured from here.
        waveStartedTime = Clock.clock.time;

        curWaveDialogCount = 0;
        curWaveSequenceCount = 0;
        _wavesequence = new System.Collections.Generic.List<SequenceDef>();

        // The table is indexed by the wave number itself, so waves 1 through length minus one come
        // from it and index 0 is not read.
        if (curWave <= wavesBeforeProgressive)
        {
            _waveDialogCount = BattleManager.battleManager.waveData.waveData[curWave].waveDialogCount;
            _waveDialogTimes = BattleManager.battleManager.waveData.waveData[curWave].waveDialogTimes;
            _waveDialog = BattleManager.battleManager.waveData.waveData[curWave].waveDialog;
            _waveMaxSpawn = BattleManager.battleManager.waveData.waveData[curWave].waveMaxSpawn;
            _isChallengeWave = BattleManager.battleManager.waveData.waveData[curWave].isChallengeWave;
            _waveOverrideShatter = BattleManager.battleManager.waveData.waveData[curWave].waveOverrideAllowShatter;
            _waveOverrideAllowShooting = BattleManager.battleManager.waveData.waveData[curWave].waveOverrideAllowShooting;
            _waveTime = BattleManager.battleManager.waveData.waveData[curWave].waveTime;
            _waveEnemyList = BattleManager.battleManager.waveData.waveData[curWave].waveEnemyList;
            _waveEnemyChances = BattleManager.battleManager.waveData.waveData[curWave].waveEnemyChances;
            _waveMoveSpeed = BattleManager.battleManager.waveData.waveData[curWave].waveMoveSpeed;
            _waveEnemyAcceleration = BattleManager.battleManager.waveData.waveData[curWave].waveEnemyAcceleration;
            _waveMinSpawnRate = BattleManager.battleManager.waveData.waveData[curWave].waveMinSpawnRate;
            _waveSpawnRate = BattleManager.battleManager.waveData.waveData[curWave].waveSpawnRate;
            _waveSpawnRateGrowth = BattleManager.battleManager.waveData.waveData[curWave].waveSpawnRateGrowth;
            _wavePowerupChance = BattleManager.battleManager.waveData.waveData[curWave].wavePowerupChance;
            _waveForcePowerup = BattleManager.battleManager.waveData.waveData[curWave].waveForcePowerup;
            _waveBreakTime = BattleManager.battleManager.waveData.waveData[curWave].waveBreakTime;
            _waveHPMultiplier = BattleManager.battleManager.waveData.waveData[curWave].waveHPMultiplier;

            _waveHasSequence = BattleManager.battleManager.waveData.waveData[curWave].waveHasSequence;
            _allowRandomInSequence = BattleManager.battleManager.waveData.waveData[curWave].allowRandomInSequence;
            _randomStartTime = BattleManager.battleManager.waveData.waveData[curWave].randomStartTime;
            _sequenceCount = BattleManager.battleManager.waveData.waveData[curWave].sequenceCount;
            _waveSequenceTimes = BattleManager.battleManager.waveData.waveData[curWave].waveSequenceTimes;

            for(int i = 0; i < BattleManager.battleManager.waveData.waveData[curWave].sequenceCount;i ++)
            {
                _wavesequence.Add(new SequenceDef());
                _wavesequence[i].startDelay = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].startDelay;
                _wavesequence[i].enemyList = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].enemyList;
                _wavesequence[i].enemyChances = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].enemyChances;
                _wavesequence[i].enemyCount = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].enemyCount;
                _wavesequence[i].burstCount = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].burstCount;
                _wavesequence[i].movePattern = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].movePattern;
                _wavesequence[i].timeToFinish = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].timeToFinish;
                _wavesequence[i].spawnRate = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].spawnRate;
                _wavesequence[i].burstDelay = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].burstDelay;
                _wavesequence[i].startingOffset = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].startingOffset;
                _wavesequence[i].offsetGrowth = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].offsetGrowth;
                _wavesequence[i].reverseMovement = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].reverseMovement;
                _wavesequence[i].mirrorPattern = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].mirrorPattern;
                _wavesequence[i].pingpongMovement = BattleManager.battleManager.waveData.waveData[curWave].wavesequence[i].pingpongMovement;
            }

            // The first sequence and dialog times come from entry 0; Update advances to later
            // entries as each one fires.
            if(_waveHasSequence == true && _sequenceCount > 0)
            {
                curWaveNextSequence = _waveSequenceTimes[0];
            }else{
                curWaveNextSequence = -1;
            }

            if (_waveDialogCount > 0)
            {
                curWaveNextDialog = _waveDialogTimes[0];
            }
            else
            {
                curWaveNextDialog = -1;
            }
        }
        else
        {
            // No dialog or sequences in endless waves; the sequence list was cleared above.
            _waveDialogCount = 0;
            _waveHasSequence = false;
            _sequenceCount = 0;

            
            // Each endless wave steps the previous wave's values, truncating to tenths or
            // hundredths first. Move speed and acceleration rise 0.1 per wave to caps of 2.6 and
            // 2.1 (speed 1.0 becomes 1.1). The minimum interval falls by 0.10 to a floor of 0.02,
            // and the spawn interval falls by 0.13 to a floor of 0.05. Growth moves 0.01 toward
            // zero but stays at or below -0.05, and the HP multiplier rises by 0.20 to a cap of
            // 5.0.
            float extraSpeed = Mathf.Min((int)(_waveMoveSpeed*10f),25)/10f;
            float extraAcc = Mathf.Min((int)(_waveEnemyAcceleration*10f),20)/10f;
            float extraMin = Mathf.Max((int)(_waveMinSpawnRate*100f) - 10, 2)/100f;
            float extraspawnRate = Mathf.Max((int)(_waveSpawnRate * 100f) - 13, 5) / 100f;
            float extWaveSpawnRateGrowth = Mathf.Min((int)(_waveSpawnRateGrowth * 100f) + 1, -5) / 100f;
            float extraHP = Mathf.Min((int)(_waveHPMultiplier*100f) + 20, 500)/100f;


            if (wave % 5 == 0)
                _isChallengeWave = true;
            else
                _isChallengeWave = false;

            _waveMaxSpawn = -1;
            _waveTime = 45f;
            _waveEnemyList = new int[]{1,2,3,4,5,6,7,8,9,10,11,12,13,16};
            _waveEnemyChances = new int[]{1,2,4,12,8,4,4,4,4,2,8,4,4,2};
            _waveBreakTime = 5;
            _waveMoveSpeed = extraSpeed+0.1f;
            _waveEnemyAcceleration = extraAcc+0.1f;
            _waveMinSpawnRate = extraMin;
            _waveSpawnRate = extraspawnRate;
            _waveSpawnRateGrowth = extWaveSpawnRateGrowth;
            // With a chance of 0, the item roll in Update never succeeds.
            _wavePowerupChance = 0;
            _waveForcePowerup = false;
            _waveHPMultiplier = extraHP;

        }

        BattleManager.battleManager.uiManager.UpdateLabels();
        BattleManager.battleManager.uiManager.UpdateWaveTimer();
        BattleManager.battleManager.uiManager.CreateWaveLabel(wave, _isChallengeWave);

        // The next wave starts this wave's time plus break from now; GetWaveDetails and
        // GetWaveValueFloat measure against this value.
        nextWaveStartTime = Clock.clock.time + _waveTime + _waveBreakTime;

        if (Social.localUser.authenticated == true)
        {
            // Because each test uses >=, every later wave reports the same achievements again.
            if (curWave >= 5)
                Social.ReportProgress("15", 100, null);
            if (curWave >= 15)
                Social.ReportProgress("16", 100, null);
            if (curWave >= 30)
                Social.ReportProgress("17", 100, null);
            if (curWave >= 50)
                Social.ReportProgress("18", 100, null);
        }

        if(cConstants.platform == cConstants.Platform.web)
        {
            // On web builds, the reached wave is sent to the hosting page as a stat.
            Application.ExternalCall("kongregate.stats.submit","Highest Wave",curWave);
        }
        if (curWave >= cConstants.freeWaveLimit && cConstants.platform == cConstants.Platform.free)
        {
            PopupManager.popupManager.SetActivePopup(PopupManager.Popups.PremiumCallout,false,false,string.Empty);
        }
        // Hardcore unlocks once: the flag keeps this from running again, and the dialog key is set
        // to 1.
        if(curWave >= cConstants.hardcoreWaveUnlock && PlayerSettings.unlockedHardcore == false)
        {
            PlayerSettings.SetKey(PlayerSettings.PlayerKey.unlockedHardcore,true);
            PlayerSettings.SetKey(PlayerSettings.PlayerKey.hardcoreDialogCount,1);
        }

        return wave;
    }

    /// <summary>
    /// This counts spawns for both the current wave and the whole battle; the per-wave count is the
    /// divisor of the kill ratio.
    /// </summary>
    public void ModifyEnemyCounts(int amount)
    {
        waveSpawnCounter += amount;
        enemySpawnCounter += amount;
    }

    public void ModifyWaveKillCount(int amount)
    {
        waveKillCounter += amount;
    }

    /// <summary>
    /// Negative amounts remove enemies; the end-of-wave bonus waits until this count is zero or
    /// below.
    /// </summary>
    public void ModifyActiveWaveEnemies(int amount)
    {
        activeWaveEnemies += amount;
    }

    public void PauseWave()
    {
        isPaused = true;
    }

    public void ResumeWave()
    {
        isPaused = false;
    }

    public void IncrementWave()
    {
        SetWave(curWave + 1);
    }

    public bool ShatterAllowed()
    {
        return _waveOverrideShatter;
    }

    public bool ShootingAllowed()
    {
        return _waveOverrideAllowShooting;
    }

    public enum WaveDetails
    {
        Number,
        NextTime,
        WaveMoveSpeed,
        WaveHPMultiplier,
        WaveProgress,
        WaveEnemyAcceleration
    }

    public int GetWaveDetails(WaveDetails detail)
    {
        int returnValue = -1;

        switch (detail)
        {
            case WaveDetails.Number:
                returnValue = curWave;
                break;
            case WaveDetails.NextTime:
                // Seconds until the next wave: the next start time minus the wave start plus
                // elapsed wave time, rounded. Details not handled here return -1.
                returnValue = Mathf.RoundToInt(nextWaveStartTime - (curWaveTime + waveStartedTime));
                break;
            default:
                break;

        }

        return returnValue;
    }

    public float GetWaveValueFloat(WaveDetails detail)
    {
        float returnValue = -1.0f;

        switch (detail)        
        {
            case WaveDetails.WaveMoveSpeed:
                returnValue = _waveMoveSpeed;
                break;
            case WaveDetails.WaveHPMultiplier:
                returnValue = _waveHPMultiplier;
                break;
            case WaveDetails.WaveProgress:
                // This is the fraction of wave plus break that has elapsed: with wave time 30 and
                // break 10, 20 seconds in gives 0.5.
                returnValue = curWaveTime/(nextWaveStartTime - waveStartedTime);
                break;
            case WaveDetails.WaveEnemyAcceleration:
                returnValue = _waveEnemyAcceleration;
                break;
            default:
                break;
        }

        return returnValue;
    }

    /// <summary>
    /// Computes the end-of-wave gold and score from the kill ratio and the time left, pays them,
    /// then starts a turret reload. It returns gold, score, tier index, time bonus and challenge
    /// flag in that order, and Update passes these to the UI.
    /// </summary>
    public object[] DoWaveBonus(int wave, float percent)
    {
        int finalGold = 0;
        int finalScore = 0;

        wave = Mathf.Min(wave, cConstants.waveBonusCap);

        //figure out bonus from percentage
        int index = 4;

        // Picks the first threshold the ratio meets; if none is met, the tier stays 4.
        for(int i = 0; i < cConstants.waveBonusPercentAmounts.Length; i++)
        {
           if(percent >= cConstants.waveBonusPercentAmounts[i])
            {
                index = i;
                break;
            }
        }

        // The tier amount plus growth for each wave after the first, with the wave capped at
        // waveBonusCap. A base of 100 with multiplier 0.1 at wave 5 gives 100 + 10 * 4 = 140. For
        // score, only the growth part is scaled by the point ship multiplier.
        finalGold = Mathf.RoundToInt(cConstants.waveBonusGoldAmounts[index] + (cConstants.waveBonusGoldAmounts[index] * cConstants.waveBonusGrowthMultiplier) * (wave-1));
        finalScore = Mathf.RoundToInt(cConstants.waveBonusPointAmounts[index] + (cConstants.waveBonusPointAmounts[index] * cConstants.waveBonusGrowthMultiplier) * (wave-1) * BattleManager.battleManager.player.GetPointShipMultiplier(false));

        // Seconds left of wave plus break, never below zero: ending a 30 + 10 second wave at 25
        // seconds gives 15.
        float bonusTimeFromWave = Mathf.Max(0,Mathf.RoundToInt((_waveTime + _waveBreakTime) - curWaveTime));

        // This uses curWave rather than the capped argument, so the time bonus keeps growing past
        // the cap.
        finalGold += Mathf.RoundToInt(bonusTimeFromWave + (bonusTimeFromWave * cConstants.waveTimeBonusGrowthMultiplier) * (curWave-1));
        finalScore += Mathf.RoundToInt(bonusTimeFromWave + (bonusTimeFromWave * cConstants.waveTimeBonusGrowthMultiplier) * (curWave-1) * cConstants.waveTimeBonusPointMultiplier);

        //in case player destroys a money gen mid-wave.
        if(BattleManager.battleManager.auxTurretManager.GetTurretGameObject(cConstants.AuxTurrets.MoneyGenerator) != null)
        {
            // A live money generator scales the whole gold total, time bonus included.
            finalGold = Mathf.RoundToInt(finalGold*BattleManager.battleManager.auxTurretManager.GetTurretGameObject(cConstants.AuxTurrets.MoneyGenerator).GetComponent<MoneyGenerator>().GetEndWaveBonus());
        }

        // A kill ratio of 10% or less pays nothing. A full kill ratio raises the point multiplier
        // cap and counts a perfect round, and on challenge waves it also adds to the
        // SecretShopFound statistic.
        if (percent <= .10f)
        {
            finalGold = 0;
            finalScore = 0;
        }
        else if (percent >= 1)
        {
            BattleManager.battleManager.player.ModifyPointMultiplierMax(.5f, false);
            BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.PerfectRounds, 1);
            if(_isChallengeWave == true)
            {
                BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.SecretShopFound,1);
            }
        }

        BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, finalGold,true);
        BattleManager.battleManager.player.ModifyStat(Player.Statistics.Score, finalScore,false);
        StartCoroutine(BattleManager.battleManager.turretController.Reload(true));

        return new object[]{finalGold,finalScore,index,bonusTimeFromWave,_isChallengeWave};
    }
}
