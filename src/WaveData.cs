/*
 * Builds a fixed table of wave settings in one constructor, one WaveDef for each wave number from
 * 1 to 26. Each wave gets its spawn settings, optional timed dialog and, for waves 1 to 25, a list
 * of scripted SequenceDef entries. The constructor computes nothing itself. Apart from reading
 * each wave's sequenceCount back to size its list, it only writes literal values. While it runs it
 * reads DialogDef entries from BattleManager.battleManager.dialogData.dialogData, so that object
 * must already be populated. UnityEngine supplies the Vector3 type used for sequence offsets.
 */
using UnityEngine;

/// <summary>
/// Callers index the public array by wave number. All content is written in the constructor and the
/// class has no other members, so retuning a wave means editing the matching block below.
/// </summary>
public class WaveData {
    /// <summary>
    /// Sized 27 so that indices 1 to 26 line up with wave numbers. Index 0 stays null because the
    /// constructor's loop starts at 1, so reading waveData[0] yields null rather than a WaveDef. A
    /// block for wave 27 would throw IndexOutOfRangeException unless this size is first raised to
    /// 28.
    /// </summary>
    public WaveDef[] waveData = new WaveDef[27];

    /// <summary>
    /// Must run only after BattleManager.battleManager and its dialogData exist. Waves 1, 3, 5, 8,
    /// 11, 13, 19 and 26 read DialogDef entries out of dialogData.dialogData during construction,
    /// and a null anywhere on that chain throws NullReferenceException before the table is
    /// complete. The highest index read is 16, so that collection needs at least 17 entries.
    /// </summary>
    public WaveData() {
        // Puts a fresh WaveDef in every slot from 1 to 26 before any block writes to it. The
        // blocks then only assign fields, so any field a block leaves out keeps the value WaveDef
        // starts with. For example, wave 1 never sets waveTime while wave 5 sets 30.
        for (int i = 1; i < waveData.Length; i++) {
            waveData[i] = new WaveDef();
        }

        //WAVE 1
        waveData[1].waveDialogCount = 1;
        // Dialog is given as three values that must agree: waveDialogCount, a waveDialogTimes
        // array and a waveDialog array. Every wave here keeps all three equal, with one entry here
        // and two for wave 8. Wave 1's single line is dialogData entry 0, timed at 1.
        waveData[1].waveDialogTimes = new float[] { 1f };
        waveData[1].waveDialog = new DialogDef[] { 
            BattleManager.battleManager.dialogData.dialogData[0]
        };
        // Wave-level enemy kinds come as a list and a chances array matched by position. Every
        // such pair in this file, wave-level or per-sequence, has equal lengths. Editing one array
        // without the other breaks that pairing. With one kind listed here, kind 1 is the only
        // choice it offers.
        waveData[1].waveEnemyList = new int[] { 1 };
        waveData[1].waveEnemyChances = new int[] { 1 };
        // Only waves 1, 3, 7, 11 and 13 set waveMaxSpawn, to 8, 16, 18, 32 and -1; all other waves
        // keep WaveDef's initial value. Wave 1's cap of 8 equals the enemyCount of its single
        // sequence.
        waveData[1].waveMaxSpawn = 8;
        waveData[1].waveMoveSpeed = 0.5f;
        // The three spawn-rate fields travel together: a starting waveSpawnRate, a
        // waveSpawnRateGrowth step and a waveMinSpawnRate. Here the gap from 3 down to 1.5 is 1.5,
        // which is 7.5 steps of 0.2.
        waveData[1].waveMinSpawnRate = 1.5f;
        waveData[1].waveSpawnRate = 3f;
        waveData[1].waveSpawnRateGrowth = -0.2f;
        // waveHasSequence is set on waves 1 to 25 and sequenceCount is read back by the loop
        // below. The count decides how many SequenceDef objects are appended, which bounds the
        // wavesequence indices the block may write.
        waveData[1].waveHasSequence = true;
        waveData[1].allowRandomInSequence = true;
        waveData[1].sequenceCount = 1;

        // The assignments below index entries this loop appends, so the loop has to come before
        // them. With sequenceCount at 1 only wavesequence[0] is written; an index at or past the
        // number of appended entries would fail at construction.
        for (int i = 0; i < waveData[1].sequenceCount; i++) {
            waveData[1].wavesequence.Add(new SequenceDef());
        }
        // Start times are matched to wavesequence by position. Position 0 here, at 17, belongs to
        // wavesequence[0]. In every wave the times never decrease along the array.
        waveData[1].waveSequenceTimes = new float[] { 17f };

        // A sequence carries its own enemyList and enemyChances, separate from the wave-level
        // pair. Here both name only kind 1. movePattern 24, set just below, recurs in waves 19, 20
        // and 25.
        waveData[1].wavesequence[0].enemyList = new int[]{ 1 };
        waveData[1].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[1].wavesequence[0].enemyCount = 8;
        waveData[1].wavesequence[0].movePattern = 24;
        waveData[1].wavesequence[0].timeToFinish = 5.5f;
        waveData[1].wavesequence[0].spawnRate = 1.3f;

        //WAVE 2
        waveData[2].randomStartTime = 5f;
        // Wave 2 sets no dialog, so its three dialog fields keep WaveDef's initial values.
        // randomStartTime, set just above, takes the values 0, 5, 10, 11, 14, 15 and 20 across the
        // waves that set it. Waves 1, 5, 10, 12, 15, 20 and 25 leave it unset.
        waveData[2].waveEnemyList = new int[] { 1, 2 };
        // Chances {2, 1} total 3: kind 1 carries 2 of them and kind 2 carries 1. Because the
        // pairing is by position, reordering one array without the other swaps which kind gets
        // which share.
        waveData[2].waveEnemyChances = new int[] { 2, 1 };
        waveData[2].waveMoveSpeed = 0.55f;
        waveData[2].waveMinSpawnRate = 2f;
        waveData[2].waveSpawnRate = 3.4f;
        waveData[2].waveSpawnRateGrowth = -0.2f;
        waveData[2].waveHasSequence = true;
        waveData[2].allowRandomInSequence = true;
        waveData[2].sequenceCount = 3;

        for (int i = 0; i < waveData[2].sequenceCount; i++) {
            waveData[2].wavesequence.Add(new SequenceDef());
        }
        // Three start times for the three appended sequences, in order: sequence 0 at 1, sequence
        // 1 at 11 and sequence 2 at 25.
        waveData[2].waveSequenceTimes = new float[] { 1f, 11f, 25f};

        waveData[2].wavesequence[0].enemyList = new int[]{ 1 };
        waveData[2].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[2].wavesequence[0].enemyCount = 6;
        waveData[2].wavesequence[0].movePattern = 21;
        waveData[2].wavesequence[0].timeToFinish = 5f;
        waveData[2].wavesequence[0].spawnRate = 1.25f;
        // Sequences 0 and 1 give only offsetGrowth and no startingOffset, so their start keeps
        // SequenceDef's initial value. Apart from the growth vector, the two differ only in
        // timeToFinish (5 against 4.5) and spawnRate (1.25 against 1).
        waveData[2].wavesequence[0].offsetGrowth = new Vector3(5, 0, 0);

        waveData[2].wavesequence[1].enemyList = new int[]{ 1 };
        waveData[2].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[2].wavesequence[1].enemyCount = 6;
        waveData[2].wavesequence[1].movePattern = 21;
        waveData[2].wavesequence[1].timeToFinish = 4.5f;
        waveData[2].wavesequence[1].spawnRate = 1f;
        waveData[2].wavesequence[1].offsetGrowth = new Vector3(5, 0, 0);

        // Sequence 2 switches to three enemies of kind 2. Its startingOffset of -15 and growth of
        // 15 give -15, then 0, then 15 after two steps, a row symmetric about x = 0.
        waveData[2].wavesequence[2].enemyList = new int[]{ 2 };
        waveData[2].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[2].wavesequence[2].enemyCount = 3;
        waveData[2].wavesequence[2].movePattern = 4;
        waveData[2].wavesequence[2].timeToFinish = 4.5f;
        waveData[2].wavesequence[2].spawnRate = 1.5f;
        waveData[2].wavesequence[2].startingOffset = new Vector3(-15, 0, 0);
        waveData[2].wavesequence[2].offsetGrowth = new Vector3(15, 0, 0);


        //WAVE 3
        waveData[3].waveDialogCount = 1;
        // Wave 3's only dialog line is dialogData entry 1, at the same time of 1 used by wave 1.
        waveData[3].waveDialogTimes = new float[] { 1f };
        waveData[3].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[1]
        };
        waveData[3].randomStartTime = 10f;
        // A cap of 16 is twice wave 1's 8. Chances {2, 2} give kinds 1 and 2 equal shares of 4.
        // The waveMoveSpeed of 0.3 a few lines down is the lowest set in the file.
        waveData[3].waveMaxSpawn = 16;
        waveData[3].waveEnemyList = new int[] { 1, 2 };
        waveData[3].waveEnemyChances = new int[] { 2, 2 };
        waveData[3].waveMoveSpeed = 0.3f;
        waveData[3].waveMinSpawnRate = 1.5f;
        waveData[3].waveSpawnRate = 3f;
        waveData[3].waveSpawnRateGrowth = -0.15f;
        // Wave 3 is the only wave that sets waveOverrideAllowShooting to false without
        // isChallengeWave. Waves 10, 15, 20 and 25 set it alongside isChallengeWave, and wave 5
        // leaves it unset.
        waveData[3].waveOverrideAllowShooting = false;
        waveData[3].waveHasSequence = true;
        waveData[3].allowRandomInSequence = true;
        waveData[3].sequenceCount = 3;

        for (int i = 0; i < waveData[3].sequenceCount; i++) {
            waveData[3].wavesequence.Add(new SequenceDef());
        }
        waveData[3].waveSequenceTimes = new float[] { 1f, 12f, 26f };

        waveData[3].wavesequence[0].enemyList = new int[]{ 1, 2 };
        waveData[3].wavesequence[0].enemyChances = new int[]{ 2, 1 };
        waveData[3].wavesequence[0].enemyCount = 10;
        // movePattern -1 is used by sequences in waves 3, 4, 9, 11 to 14, 16, 17, 19 and 21 to 24.
        // None of those -1 sequences sets startingOffset or offsetGrowth.
        waveData[3].wavesequence[0].movePattern = -1;
        waveData[3].wavesequence[0].timeToFinish = 4.5f;
        waveData[3].wavesequence[0].spawnRate = 0.5f;

        // With a single kind listed, enemyChances {2} has no other entry to be compared against.
        // It therefore offers the same single choice that {1} would.
        waveData[3].wavesequence[1].enemyList = new int[]{ 2 };
        waveData[3].wavesequence[1].enemyChances = new int[]{ 2 };
        waveData[3].wavesequence[1].enemyCount = 10;
        waveData[3].wavesequence[1].movePattern = 11;
        waveData[3].wavesequence[1].timeToFinish = 4.5f;
        waveData[3].wavesequence[1].spawnRate = 1.25f;
        // Ten enemies from -35 in steps of 7 reach -35 + 9 × 7 = 28, so this row reaches 7 less
        // far to the right than to the left.
        waveData[3].wavesequence[1].startingOffset = new Vector3(-35, 0, 0);
        waveData[3].wavesequence[1].offsetGrowth = new Vector3(7, 0, 0);

        // Kind 7 is not in this wave's list {1, 2}, so in wave 3 it is named only by this
        // single-enemy sequence at 26.
        waveData[3].wavesequence[2].enemyList = new int[]{ 7 };
        waveData[3].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[3].wavesequence[2].enemyCount = 1;
        waveData[3].wavesequence[2].movePattern = 22;
        waveData[3].wavesequence[2].timeToFinish = 6f;
        waveData[3].wavesequence[2].spawnRate = 1.5f;



        //WAVE 4
        waveData[4].randomStartTime = 14f;
        // Kinds {3, 11} at chances {1, 2} give kind 11 a share of 2 of 3. The wave list omits
        // kinds 1 and 2, but sequences 0 and 3 still name them.
        waveData[4].waveEnemyList = new int[] { 3, 11 };
        waveData[4].waveEnemyChances = new int[] { 1, 2 };
        waveData[4].waveMoveSpeed = 0.35f;
        waveData[4].waveMinSpawnRate = 1.5f;
        waveData[4].waveSpawnRate = 3.5f;
        waveData[4].waveSpawnRateGrowth = -0.25f;
        waveData[4].waveHasSequence = true;
        waveData[4].allowRandomInSequence = true;
        waveData[4].sequenceCount = 4;

        for (int i = 0; i < waveData[4].sequenceCount; i++) {
            waveData[4].wavesequence.Add(new SequenceDef());
        }
        // Four times for the four appended sequences, at 2, 12, 17 and 24.
        waveData[4].waveSequenceTimes = new float[] { 2f, 12f, 17f, 24f };

        waveData[4].wavesequence[0].enemyList = new int[]{ 1, 2, 3 };
        waveData[4].wavesequence[0].enemyChances = new int[]{ 2, 2, 1 };
        waveData[4].wavesequence[0].enemyCount = 20;
        // burstCount and burstDelay always come as a pair in this file. Wherever burstCount is
        // set, enemyCount is a whole multiple of it: 20 is 2 × 10 here, and 12 is 3 × 4 in
        // sequence 2.
        waveData[4].wavesequence[0].burstCount = 10;
        waveData[4].wavesequence[0].burstDelay = 5f;
        waveData[4].wavesequence[0].movePattern = -1;
        waveData[4].wavesequence[0].timeToFinish = 8f;
        // spawnRate 0.1 is small but not the smallest here. Waves 17, 19, 21 and 22 use 0.05, wave
        // 22 uses 0.02, wave 24 uses 0.01, and several sequences in waves 11, 13 and 24 use 0.
        waveData[4].wavesequence[0].spawnRate = 0.1f;

        waveData[4].wavesequence[1].enemyList = new int[]{ 11 };
        waveData[4].wavesequence[1].enemyChances = new int[]{ 1 };
        // Five enemies of kind 11 on movePattern 6, a value that recurs in waves 20 and 25.
        waveData[4].wavesequence[1].enemyCount = 5;
        waveData[4].wavesequence[1].movePattern = 6;
        waveData[4].wavesequence[1].timeToFinish = 9f;
        waveData[4].wavesequence[1].spawnRate = 0.5f;

        waveData[4].wavesequence[2].enemyList = new int[]{ 11 };
        waveData[4].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[4].wavesequence[2].enemyCount = 12;
        waveData[4].wavesequence[2].movePattern = -1;
        waveData[4].wavesequence[2].timeToFinish = 6f;
        waveData[4].wavesequence[2].spawnRate = 0.1f;
        waveData[4].wavesequence[2].burstCount = 4;
        waveData[4].wavesequence[2].burstDelay = 2f;

        // The last sequence mixes kinds 2 and 11 at even chances {1, 1}: three enemies at 24 with
        // spawnRate 1.5.
        waveData[4].wavesequence[3].enemyList = new int[]{ 2, 11 };
        waveData[4].wavesequence[3].enemyChances = new int[]{ 1, 1 };
        waveData[4].wavesequence[3].enemyCount = 3;
        waveData[4].wavesequence[3].movePattern = -1;
        waveData[4].wavesequence[3].timeToFinish = 6f;
        waveData[4].wavesequence[3].spawnRate = 1.5f;


        //WAVE 5
        waveData[5].waveDialogCount = 1;
        // Wave 5's only dialog is dialogData entry 8 at time 1.
        waveData[5].waveDialogTimes = new float[] { 1f };
        waveData[5].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[8]
        };
        // A waveTime of 30 is the lowest set here. Other waves that set it use 40, 45 or 60, and
        // waves 1 to 4 leave it unset.
        waveData[5].waveTime = 30;
        // Waves 5, 10, 15, 20 and 25 set isChallengeWave. Each also sets waveOverrideAllowShatter
        // and allowRandomInSequence to false, and none gives a waveEnemyList, waveSpawnRate or
        // randomStartTime. Their sequences are therefore the only enemy lists they define.
        waveData[5].isChallengeWave = true;
        waveData[5].waveOverrideAllowShatter = false;
        waveData[5].waveMoveSpeed = 0.65f;
        waveData[5].waveHasSequence = true;
        waveData[5].allowRandomInSequence = false;
        waveData[5].sequenceCount = 6;

        for (int i = 0; i < waveData[5].sequenceCount; i++) {
            waveData[5].wavesequence.Add(new SequenceDef());
        }
        // Six times for six sequences, grouped as a sequence and its mirrored twin: 1 and 6 for
        // sequences 0 and 1, 13 and 13.25 for 2 and 3, and 21 and 21 for 4 and 5.
        waveData[5].waveSequenceTimes = new float[] { 1f, 6f, 13f, 13.25f, 21f, 21f };

        waveData[5].wavesequence[0].enemyList = new int[]{ 1 };
        waveData[5].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[5].wavesequence[0].enemyCount = 10;
        waveData[5].wavesequence[0].movePattern = 1;
        waveData[5].wavesequence[0].timeToFinish = 7f;
        waveData[5].wavesequence[0].spawnRate = 0.5f;

        waveData[5].wavesequence[1].enemyList = new int[]{ 1 };
        waveData[5].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[5].wavesequence[1].enemyCount = 10;
        waveData[5].wavesequence[1].movePattern = 1;
        waveData[5].wavesequence[1].timeToFinish = 7f;
        waveData[5].wavesequence[1].spawnRate = 0.5f;
        // Sequence 1 repeats sequence 0 field for field and only adds mirrorPattern, so the two
        // runs differ by that flag and by their start times.
        waveData[5].wavesequence[1].mirrorPattern = true;

        waveData[5].wavesequence[2].enemyList = new int[]{ 11 };
        waveData[5].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[5].wavesequence[2].enemyCount = 10;
        waveData[5].wavesequence[2].movePattern = 22;
        waveData[5].wavesequence[2].timeToFinish = 5f;
        waveData[5].wavesequence[2].spawnRate = 0.5f;
        // In each later pair the two startingOffsets have opposite x and the second sequence is
        // mirrored. Sequences 2 and 3 use +5 and -5, while sequences 4 and 5 reverse the signs
        // with -3 and +3.
        waveData[5].wavesequence[2].startingOffset = new Vector3(5, 0, 0);

        waveData[5].wavesequence[3].enemyList = new int[]{ 11 };
        waveData[5].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[5].wavesequence[3].enemyCount = 10;
        waveData[5].wavesequence[3].movePattern = 22;
        waveData[5].wavesequence[3].timeToFinish = 5f;
        waveData[5].wavesequence[3].spawnRate = 0.5f;
        waveData[5].wavesequence[3].mirrorPattern = true;
        waveData[5].wavesequence[3].startingOffset = new Vector3(-5, 0, 0);

        waveData[5].wavesequence[4].enemyList = new int[]{ 2 };
        waveData[5].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[5].wavesequence[4].enemyCount = 10;
        waveData[5].wavesequence[4].movePattern = 23;
        waveData[5].wavesequence[4].timeToFinish = 5f;
        waveData[5].wavesequence[4].spawnRate = 0.5f;
        waveData[5].wavesequence[4].startingOffset = new Vector3(-3, 0, 0);

        waveData[5].wavesequence[5].enemyList = new int[]{ 2 };
        waveData[5].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[5].wavesequence[5].enemyCount = 10;
        waveData[5].wavesequence[5].movePattern = 23;
        waveData[5].wavesequence[5].timeToFinish = 5f;
        waveData[5].wavesequence[5].spawnRate = 0.5f;
        waveData[5].wavesequence[5].mirrorPattern = true;
        waveData[5].wavesequence[5].startingOffset = new Vector3(3, 0, 0);


        //WAVE 6
        waveData[6].randomStartTime = 0f;
        waveData[6].waveTime = 45f;
        // Six kinds with chances totalling 18 (1 + 3 + 5 + 3 + 3 + 3). Kind 3, at 5, has the
        // largest share and kind 1, at 1, the smallest.
        waveData[6].waveEnemyList = new int[] { 1, 2, 3, 4, 11, 12 };
        waveData[6].waveEnemyChances = new int[] { 1, 3, 5, 3, 3, 3 };
        waveData[6].waveMoveSpeed = 0.65f;
        waveData[6].waveMinSpawnRate = 1.5f;
        waveData[6].waveSpawnRate = 2.5f; 
        waveData[6].waveSpawnRateGrowth = -0.25f;
        waveData[6].waveHasSequence = true;
        waveData[6].allowRandomInSequence = true;
        waveData[6].sequenceCount = 4;

        for (int i = 0; i < waveData[6].sequenceCount; i++) {
            waveData[6].wavesequence.Add(new SequenceDef());
        }
        // Sequences 1 and 2 form a pair one unit apart, at 24 and 25. The lone kind 7 of sequence
        // 3 follows ten units later, at 35.
        waveData[6].waveSequenceTimes = new float[] { 10f, 24f, 25f, 35f};

        waveData[6].wavesequence[0].enemyList = new int[]{ 1, 2, 3, 4 };
        waveData[6].wavesequence[0].enemyChances = new int[]{ 2, 1, 1, 2 };
        waveData[6].wavesequence[0].enemyCount = 12;
        waveData[6].wavesequence[0].movePattern = 13;
        waveData[6].wavesequence[0].timeToFinish = 6.5f;
        waveData[6].wavesequence[0].spawnRate = 1f;
        // Twelve enemies from -20 in steps of 4 reach -20 + 11 × 4 = 24, so this row extends 4
        // further right than left.
        waveData[6].wavesequence[0].startingOffset = new Vector3(-20, 0, 0);
        waveData[6].wavesequence[0].offsetGrowth = new Vector3(4, 0, 0);

        waveData[6].wavesequence[1].enemyList = new int[]{ 1, 2, 3, 11, 12 };
        waveData[6].wavesequence[1].enemyChances = new int[]{ 1, 1, 2, 2, 1 };
        waveData[6].wavesequence[1].enemyCount = 8;
        waveData[6].wavesequence[1].movePattern = 16;
        waveData[6].wavesequence[1].timeToFinish = 6.5f;
        waveData[6].wavesequence[1].spawnRate = 2f;
        // Both offsets are written as zero vectors rather than left out, so these values do not
        // depend on what SequenceDef starts with.
        waveData[6].wavesequence[1].startingOffset = new Vector3(0, 0, 0);
        waveData[6].wavesequence[1].offsetGrowth = new Vector3(0, 0, 0);

        waveData[6].wavesequence[2].enemyList = new int[]{ 1, 2, 3, 11, 12 };
        waveData[6].wavesequence[2].enemyChances = new int[]{ 1, 1, 2, 2, 1 };
        waveData[6].wavesequence[2].enemyCount = 8;
        waveData[6].wavesequence[2].movePattern = 16;
        waveData[6].wavesequence[2].timeToFinish = 6.5f;
        waveData[6].wavesequence[2].spawnRate = 2f;
        waveData[6].wavesequence[2].startingOffset = new Vector3(0, 0, 0);
        waveData[6].wavesequence[2].offsetGrowth = new Vector3(0, 0, 0);
        // Sequence 2 is sequence 1 with mirrorPattern added, started one unit later (25 against
        // 24).
        waveData[6].wavesequence[2].mirrorPattern = true;

        waveData[6].wavesequence[3].enemyList = new int[]{ 7 };
        waveData[6].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[6].wavesequence[3].enemyCount = 1;
        // Sequence 3 is one kind 7 enemy on movePattern 13 with mirrorPattern set and no offsets
        // given.
        waveData[6].wavesequence[3].movePattern = 13;
        waveData[6].wavesequence[3].timeToFinish = 4f;
        waveData[6].wavesequence[3].spawnRate = 1f;
        waveData[6].wavesequence[3].mirrorPattern = true;


        //WAVE 7
        waveData[7].randomStartTime = 0f;
        waveData[7].waveTime = 40f;
        // Kinds {4, 5, 12, 13} at chances {3, 5, 3, 1}, totalling 12, with kind 5 holding 5 of
        // them. None of these kinds appears in the sequences below, which name kinds 3, 11 and 7.
        waveData[7].waveEnemyList = new int[] { 4, 5, 12, 13 };
        waveData[7].waveEnemyChances = new int[] { 3, 5, 3, 1 };
        waveData[7].waveMaxSpawn = 18;
        waveData[7].waveMoveSpeed = 0.7f;
        waveData[7].waveMinSpawnRate = 2f;
        waveData[7].waveSpawnRate = 4f;
        waveData[7].waveSpawnRateGrowth = -0.25f;
        // waveBreakTime is first set here. Every later wave that sets it uses 10, except wave 26,
        // which uses 5. waveHPMultiplier is also first set here, at 1.1.
        waveData[7].waveBreakTime = 10f;
        waveData[7].waveHPMultiplier = 1.1f;
        waveData[7].waveHasSequence = true;
        waveData[7].allowRandomInSequence = true;
        waveData[7].sequenceCount = 4;

        for (int i = 0; i < waveData[7].sequenceCount; i++) {
            waveData[7].wavesequence.Add(new SequenceDef());
        }
        waveData[7].waveSequenceTimes = new float[] { 6f, 16f, 24f, 35f };

        waveData[7].wavesequence[0].enemyList = new int[]{ 3 };
        waveData[7].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[7].wavesequence[0].enemyCount = 16;
        waveData[7].wavesequence[0].movePattern = 4;
        waveData[7].wavesequence[0].timeToFinish = 4f;
        waveData[7].wavesequence[0].spawnRate = 0.75f;
        // Sequences 0 and 1 are exact opposites: they start at -30 and 30, grow by 4 and -4, and
        // only the second is mirrored. Sixteen enemies from -30 in steps of 4 reach -30 + 15 × 4 =
        // 30, so both rows span -30 to 30 from opposite ends.
        waveData[7].wavesequence[0].startingOffset = new Vector3(-30, 0, 0);
        waveData[7].wavesequence[0].offsetGrowth = new Vector3(4, 0, 0);

        waveData[7].wavesequence[1].enemyList = new int[]{ 3 };
        waveData[7].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[7].wavesequence[1].enemyCount = 16;
        waveData[7].wavesequence[1].movePattern = 4;
        waveData[7].wavesequence[1].timeToFinish = 4f;
        waveData[7].wavesequence[1].spawnRate = 0.75f;
        waveData[7].wavesequence[1].startingOffset = new Vector3(30, 0, 0);
        waveData[7].wavesequence[1].offsetGrowth = new Vector3(-4, 0, 0);
        waveData[7].wavesequence[1].mirrorPattern = true;

        waveData[7].wavesequence[2].enemyList = new int[]{ 11 };
        waveData[7].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[7].wavesequence[2].enemyCount = 10;
        waveData[7].wavesequence[2].movePattern = 8;
        waveData[7].wavesequence[2].timeToFinish = 4.5f;
        waveData[7].wavesequence[2].spawnRate = 0.5f;
        // This is the only sequence in the file that sets pingpongMovement, and it is also
        // mirrored.
        waveData[7].wavesequence[2].pingpongMovement = true;
        waveData[7].wavesequence[2].mirrorPattern = true;

        // The single kind 7 at 35 writes no spawnRate, so that field keeps SequenceDef's initial
        // value. The same holds for wave 11's sequence 14, wave 17's sequence 5 and wave 18's
        // sequence 1.
        waveData[7].wavesequence[3].enemyList = new int[]{ 7 };
        waveData[7].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[7].wavesequence[3].enemyCount = 1;
        waveData[7].wavesequence[3].movePattern = 11;
        waveData[7].wavesequence[3].timeToFinish = 6f;


        //WAVE 8
        waveData[8].waveDialogCount = 2;
        // Two dialog lines, entries 9 and 14, at 1 and 44. The second comes one unit before the
        // waveTime of 45 set below.
        waveData[8].waveDialogTimes = new float[] { 1f, 44f};
        waveData[8].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[9],
            BattleManager.battleManager.dialogData.dialogData[14]
        };
        waveData[8].randomStartTime = 15f;
        waveData[8].waveTime = 45f;
        waveData[8].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 12, 13 };
        waveData[8].waveEnemyChances = new int[] { 1, 2, 3, 5, 3, 1, 1 };
        waveData[8].waveMoveSpeed = 0.6f;
        waveData[8].waveBreakTime = 10f;
        // 0.9 is the only waveHPMultiplier below 1 in the file, between wave 7's 1.1 and wave 9's
        // 1.
        waveData[8].waveHPMultiplier = 0.9f;
        waveData[8].waveHasSequence = true;
        waveData[8].allowRandomInSequence = true;
        waveData[8].sequenceCount = 7;

        for (int i = 0; i < waveData[8].sequenceCount; i++) {
            waveData[8].wavesequence.Add(new SequenceDef());
        }
        // Seven times for seven sequences, all kind 7: rows at 4 and 5 on opposite sides, a
        // mirrored pair at 14 and 20, a burst run at 23, and another mirrored pair at 30 and 35.
        waveData[8].waveSequenceTimes = new float[] { 4f, 5f, 14f, 20f, 23f, 30f, 35f };

        waveData[8].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[0].enemyChances = new int[]{ 1 };
        // Sequence 0 has four enemies and sequence 1 has three. Growing outward from -8 by -4,
        // sequence 0 reaches -8 - 3 × 4 = -20; growing from 8 by 4, sequence 1 reaches 8 + 2 × 4 =
        // 16.
        waveData[8].wavesequence[0].enemyCount = 4;
        waveData[8].wavesequence[0].movePattern = 11;
        waveData[8].wavesequence[0].timeToFinish = 6f;
        waveData[8].wavesequence[0].spawnRate = 2f;
        waveData[8].wavesequence[0].startingOffset = new Vector3(-8, 0, 0);
        waveData[8].wavesequence[0].offsetGrowth = new Vector3(-4, 0, 0);

        waveData[8].wavesequence[1].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[8].wavesequence[1].enemyCount = 3;
        waveData[8].wavesequence[1].movePattern = 11;
        waveData[8].wavesequence[1].timeToFinish = 6f;
        waveData[8].wavesequence[1].spawnRate = 2f;
        waveData[8].wavesequence[1].startingOffset = new Vector3(8, 0, 0);
        waveData[8].wavesequence[1].offsetGrowth = new Vector3(4, 0, 0);

        waveData[8].wavesequence[2].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[8].wavesequence[2].enemyCount = 15;
        waveData[8].wavesequence[2].movePattern = 22;
        waveData[8].wavesequence[2].timeToFinish = 4f;
        waveData[8].wavesequence[2].spawnRate = 0.75f;
        waveData[8].wavesequence[2].startingOffset = new Vector3(-15, 0, 0);
        // This growth also moves along z, one of the few here with a z part. The mirrored twin
        // uses (-3, 0, -1), flipping only x. Fifteen enemies from -15 in steps of 3 reach x = -15
        // + 14 × 3 = 27, with z stepping to -14.
        waveData[8].wavesequence[2].offsetGrowth = new Vector3(3, 0, -1);

        waveData[8].wavesequence[3].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[8].wavesequence[3].enemyCount = 15;
        waveData[8].wavesequence[3].movePattern = 22;
        waveData[8].wavesequence[3].timeToFinish = 4f;
        waveData[8].wavesequence[3].spawnRate = 0.75f;
        waveData[8].wavesequence[3].startingOffset = new Vector3(15, 0, 0);
        waveData[8].wavesequence[3].offsetGrowth = new Vector3(-3, 0, -1);
        waveData[8].wavesequence[3].mirrorPattern = true;

        waveData[8].wavesequence[4].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[8].wavesequence[4].enemyCount = 15;
        // movePattern 25 recurs in waves 15, 19 and 24. Fifteen enemies at burstCount 5 is three
        // whole bursts' worth, with burstDelay 2.
        waveData[8].wavesequence[4].movePattern = 25;
        waveData[8].wavesequence[4].timeToFinish = 1.5f;
        waveData[8].wavesequence[4].spawnRate = 0.25f;
        waveData[8].wavesequence[4].burstCount = 5;
        waveData[8].wavesequence[4].burstDelay = 2f;
        waveData[8].wavesequence[4].mirrorPattern = true;

        waveData[8].wavesequence[5].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[8].wavesequence[5].enemyCount = 10;
        waveData[8].wavesequence[5].movePattern = 4;
        waveData[8].wavesequence[5].timeToFinish = 3f;
        waveData[8].wavesequence[5].spawnRate = 0.5f;
        // Ten enemies from -30 in steps of 6 reach -30 + 9 × 6 = 24, and the twin from 30 in steps
        // of -6 reaches -24. The pair therefore covers -30 to 24 and -24 to 30.
        waveData[8].wavesequence[5].startingOffset = new Vector3(-30, 0, 0);
        waveData[8].wavesequence[5].offsetGrowth = new Vector3(6, 0, 0);

        waveData[8].wavesequence[6].enemyList = new int[]{ 7 };
        waveData[8].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[8].wavesequence[6].enemyCount = 10;
        waveData[8].wavesequence[6].movePattern = 4;
        waveData[8].wavesequence[6].timeToFinish = 3f;
        waveData[8].wavesequence[6].spawnRate = 0.5f;
        waveData[8].wavesequence[6].startingOffset = new Vector3(30, 0, 0);
        waveData[8].wavesequence[6].offsetGrowth = new Vector3(-6, 0, 0);
        waveData[8].wavesequence[6].mirrorPattern = true;


        //WAVE 9
        waveData[9].randomStartTime = 0f;
        waveData[9].waveTime = 45f;
        // Eight kinds with chances totalling 12 (1 + 1 + 2 + 3 + 1 + 1 + 2 + 1), kind 5 largest at
        // 3. Waves 13 and 14 use the same kinds with kind 5 lowered to 2.
        waveData[9].waveEnemyList = new int[] { 2, 3, 4, 5, 7, 11, 12, 13 };
        waveData[9].waveEnemyChances = new int[] { 1, 1, 2, 3, 1, 1, 2, 1 };
        waveData[9].waveMoveSpeed = 0.7f;
        waveData[9].waveMinSpawnRate = 1.25f;
        waveData[9].waveSpawnRate = 3.5f;
        waveData[9].waveSpawnRateGrowth = -0.25f;
        // waveHPMultiplier is written as exactly 1 rather than left out, so wave 9 does not depend
        // on WaveDef's initial value for it.
        waveData[9].waveHPMultiplier = 1f;
        waveData[9].waveHasSequence = true;
        waveData[9].allowRandomInSequence = true;
        waveData[9].sequenceCount = 5;

        for (int i = 0; i < waveData[9].sequenceCount; i++) {
            waveData[9].wavesequence.Add(new SequenceDef());
        }
        waveData[9].waveSequenceTimes = new float[] { 5f, 15f, 20f, 32f };

        waveData[9].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[9].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[9].wavesequence[0].enemyCount = 15;
        waveData[9].wavesequence[0].movePattern = 13;
        waveData[9].wavesequence[0].timeToFinish = 5f;
        waveData[9].wavesequence[0].spawnRate = 0.5f;
        // Fifteen enemies from -15 in steps of 2 reach -15 + 14 × 2 = 13.
        waveData[9].wavesequence[0].startingOffset = new Vector3(-15, 0, 0);
        waveData[9].wavesequence[0].offsetGrowth = new Vector3(2, 0, 0);

        waveData[9].wavesequence[1].enemyList = new int[]{ 5 };
        waveData[9].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[9].wavesequence[1].enemyCount = 5;
        waveData[9].wavesequence[1].movePattern = -1;
        waveData[9].wavesequence[1].timeToFinish = 5f;
        waveData[9].wavesequence[1].spawnRate = 1f;

        waveData[9].wavesequence[2].enemyList = new int[]{ 7 };
        waveData[9].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[9].wavesequence[2].enemyCount = 20;
        // movePattern 26 appears only here and in wave 19's last sequence. Twenty enemies in
        // bursts of 5 is four bursts' worth.
        waveData[9].wavesequence[2].movePattern = 26;
        waveData[9].wavesequence[2].timeToFinish = 3f;
        waveData[9].wavesequence[2].spawnRate = 0.2f;
        waveData[9].wavesequence[2].burstCount = 5;
        waveData[9].wavesequence[2].burstDelay = 2f;
        waveData[9].wavesequence[2].startingOffset = new Vector3(15, 0, 0);

        waveData[9].wavesequence[3].enemyList = new int[]{ 5 };
        waveData[9].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[9].wavesequence[3].enemyCount = 6;
        waveData[9].wavesequence[3].movePattern = 11;
        waveData[9].wavesequence[3].timeToFinish = 3.5f;
        waveData[9].wavesequence[3].spawnRate = 0.5f;
        waveData[9].wavesequence[3].startingOffset = new Vector3(-20, 0, 0);
        // The z step of -4 is the largest z growth in the file. Six enemies from x = -20 reach x =
        // -20 + 5 × 8 = 20 and z = 5 × -4 = -20.
        waveData[9].wavesequence[3].offsetGrowth = new Vector3(8, 0, -4);


        //WAVE 10
        waveData[10].waveTime = 40f;
        // Wave 10 is the second challenge wave. Unlike wave 5, it also sets
        // waveOverrideAllowShooting to false, a few lines below.
        waveData[10].isChallengeWave = true;
        waveData[10].waveOverrideAllowShatter = false;
        waveData[10].waveMoveSpeed = 0.65f;
        waveData[10].waveHasSequence = true;
        waveData[10].allowRandomInSequence = false;
        waveData[10].sequenceCount = 8;
        waveData[10].waveOverrideAllowShooting = false;

        for (int i = 0; i < waveData[10].sequenceCount; i++) {
            waveData[10].wavesequence.Add(new SequenceDef());
        }
        // Eight times in four close pairs. The first three pairs (1/1.25, 10/10.25, 18/18.5) are
        // each a sequence and its mirrored twin. The last pair (30/30.5) instead sets kind 11
        // against kind 12, with reverseMovement on the second.
        waveData[10].waveSequenceTimes = new float[] { 1f, 1.25f, 10f, 10.25f, 18f, 18.5f, 30f, 30.5f };

        waveData[10].wavesequence[0].enemyList = new int[]{ 2 };
        waveData[10].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[0].enemyCount = 10;
        waveData[10].wavesequence[0].movePattern = 22;
        waveData[10].wavesequence[0].timeToFinish = 3.5f;
        waveData[10].wavesequence[0].spawnRate = 0.5f;
        // With no startingOffset, only x growth of 1.5 is given; the mirrored twin grows by -1.5.
        // Ten enemies span 9 × 1.5 = 13.5 from their start.
        waveData[10].wavesequence[0].offsetGrowth = new Vector3(1.5f, 0, 0);

        waveData[10].wavesequence[1].enemyList = new int[]{ 2 };
        waveData[10].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[1].enemyCount = 10;
        waveData[10].wavesequence[1].movePattern = 22;
        waveData[10].wavesequence[1].timeToFinish = 3.5f;
        waveData[10].wavesequence[1].mirrorPattern = true;
        waveData[10].wavesequence[1].spawnRate = 0.5f;
        waveData[10].wavesequence[1].offsetGrowth = new Vector3(-1.5f, 0, 0);

        waveData[10].wavesequence[2].enemyList = new int[]{ 3 };
        waveData[10].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[2].enemyCount = 10;
        // movePattern 0 is written explicitly and recurs in waves 15 and 25. Ten enemies from -15
        // in steps of 3 reach 12, and the twin from 15 in steps of -3 reaches -12.
        waveData[10].wavesequence[2].movePattern = 0;
        waveData[10].wavesequence[2].timeToFinish = 4f;
        waveData[10].wavesequence[2].spawnRate = 0.5f;
        waveData[10].wavesequence[2].startingOffset = new Vector3(-15, 0, 0);
        waveData[10].wavesequence[2].offsetGrowth = new Vector3(3, 0, 0);

        waveData[10].wavesequence[3].enemyList = new int[]{ 3 };
        waveData[10].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[3].enemyCount = 10;
        waveData[10].wavesequence[3].movePattern = 0;
        waveData[10].wavesequence[3].timeToFinish = 4f;
        waveData[10].wavesequence[3].mirrorPattern = true;
        waveData[10].wavesequence[3].spawnRate = 0.5f;
        waveData[10].wavesequence[3].startingOffset = new Vector3(15, 0, 0);
        waveData[10].wavesequence[3].offsetGrowth = new Vector3(-3, 0, 0);

        waveData[10].wavesequence[4].enemyList = new int[]{ 7 };
        waveData[10].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[4].enemyCount = 8;
        waveData[10].wavesequence[4].movePattern = 2;
        waveData[10].wavesequence[4].timeToFinish = 3f;
        // Sequences 4 and 5 both set reverseMovement, so the pair differs only in mirrorPattern.
        // Neither gives any offset.
        waveData[10].wavesequence[4].reverseMovement = true;
        waveData[10].wavesequence[4].spawnRate = 1f;

        waveData[10].wavesequence[5].enemyList = new int[]{ 7 };
        waveData[10].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[5].enemyCount = 8;
        waveData[10].wavesequence[5].movePattern = 2;
        waveData[10].wavesequence[5].timeToFinish = 3f;
        waveData[10].wavesequence[5].mirrorPattern = true;
        waveData[10].wavesequence[5].reverseMovement = true;
        waveData[10].wavesequence[5].spawnRate = 1f;

        waveData[10].wavesequence[6].enemyList = new int[]{ 11 };
        waveData[10].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[6].enemyCount = 20;
        waveData[10].wavesequence[6].movePattern = 7;
        waveData[10].wavesequence[6].timeToFinish = 3.5f;
        waveData[10].wavesequence[6].spawnRate = 0.25f;
        waveData[10].wavesequence[6].startingOffset = new Vector3(-15, 0, 0);
        // Twenty enemies from -15 in steps of 1 reach -15 + 19 = 4. Sequence 7 runs the opposite
        // way, from 15 to -4, with reverseMovement.
        waveData[10].wavesequence[6].offsetGrowth = new Vector3(1, 0, 0);

        waveData[10].wavesequence[7].enemyList = new int[]{ 12 };
        waveData[10].wavesequence[7].enemyChances = new int[]{ 1 };
        waveData[10].wavesequence[7].enemyCount = 20;
        waveData[10].wavesequence[7].movePattern = 7;
        waveData[10].wavesequence[7].timeToFinish = 3.5f;
        waveData[10].wavesequence[7].reverseMovement = true;
        waveData[10].wavesequence[7].spawnRate = 0.25f;
        waveData[10].wavesequence[7].startingOffset = new Vector3(15, 0, 0);
        waveData[10].wavesequence[7].offsetGrowth = new Vector3(-1, 0, 0);


        //WAVE 11
        waveData[11].waveDialogCount = 1;
        // The only dialog, entry 3, is timed at 39.5, half a unit before the waveTime of 40 set
        // below.
        waveData[11].waveDialogTimes = new float[] { 39.5f };
        waveData[11].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[3]
        };
        waveData[11].randomStartTime = 15f;
        // 32 is the highest waveMaxSpawn in the file.
        waveData[11].waveMaxSpawn = 32;
        waveData[11].waveTime = 40f;
        waveData[11].waveEnemyList = new int[] { 2, 3, 4, 5 };
        waveData[11].waveEnemyChances = new int[] { 1, 1, 2, 2 };
        waveData[11].waveMoveSpeed = 0.7f;
        waveData[11].waveMinSpawnRate = 1f;
        waveData[11].waveSpawnRate = 2f;
        waveData[11].waveSpawnRateGrowth = -0.2f;
        waveData[11].waveBreakTime = 10f;
        waveData[11].waveHPMultiplier = 1.1f;
        waveData[11].waveHasSequence = true;
        // Waves 11 and 21 set allowRandomInSequence to false while still giving a waveEnemyList.
        // The challenge waves set the same false but give no list.
        waveData[11].allowRandomInSequence = false;
        waveData[11].sequenceCount = 16;

        for (int i = 0; i < waveData[11].sequenceCount; i++) {
            waveData[11].wavesequence.Add(new SequenceDef());
        }
        // Sixteen times for sixteen sequences. Sequences 0 to 6 start every 0.5 from 6 to 9,
        // sequences 7 to 9 every 1 from 10 to 12, and the rest at 15, 15.5, 18, 24, 30 and 35.
        waveData[11].waveSequenceTimes = new float[] { 6f, 6.5f, 7f, 7.5f, 8f, 8.5f, 9f, 10f, 11f, 12f, 15f, 15.5f, 18f, 24f, 30f, 35f};

        waveData[11].wavesequence[0].enemyList = new int[]{ 1 };
        waveData[11].wavesequence[0].enemyChances = new int[]{ 1 };
        // Sequences 0 to 9 share movePattern 11, timeToFinish 9 and spawnRate 0, and alternate
        // startingOffset between -45 and -40 with growth 9. Eleven enemies from -45 reach -45 + 10
        // × 9 = 45, and eleven from -40 reach 50.
        waveData[11].wavesequence[0].enemyCount = 11;
        waveData[11].wavesequence[0].movePattern = 11;
        waveData[11].wavesequence[0].timeToFinish = 9f;
        waveData[11].wavesequence[0].spawnRate = 0f;
        waveData[11].wavesequence[0].startingOffset = new Vector3(-45f, 0, 0);
        waveData[11].wavesequence[0].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[1].enemyList = new int[]{ 1 };
        waveData[11].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[1].enemyCount = 11;
        waveData[11].wavesequence[1].movePattern = 11;
        waveData[11].wavesequence[1].timeToFinish = 9f;
        waveData[11].wavesequence[1].spawnRate = 0f;
        waveData[11].wavesequence[1].startingOffset = new Vector3(-40f, 0, 0);
        waveData[11].wavesequence[1].offsetGrowth = new Vector3(9, 0, 0);

        // Kinds step up through the ten rows: kind 1 for sequences 0 and 1, kind 2 for 2 to 5,
        // kind 3 for 6 and 7, and kind 4 for 8 and 9.
        waveData[11].wavesequence[2].enemyList = new int[]{ 2 };
        waveData[11].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[2].enemyCount = 11;
        waveData[11].wavesequence[2].movePattern = 11;
        waveData[11].wavesequence[2].timeToFinish = 9f;
        waveData[11].wavesequence[2].spawnRate = 0f;
        waveData[11].wavesequence[2].startingOffset = new Vector3(-45f, 0, 0);
        waveData[11].wavesequence[2].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[3].enemyList = new int[]{ 2 };
        waveData[11].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[3].enemyCount = 11;
        waveData[11].wavesequence[3].movePattern = 11;
        waveData[11].wavesequence[3].timeToFinish = 9f;
        waveData[11].wavesequence[3].spawnRate = 0f;
        waveData[11].wavesequence[3].startingOffset = new Vector3(-40f, 0, 0);
        waveData[11].wavesequence[3].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[4].enemyList = new int[]{ 2 };
        waveData[11].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[4].enemyCount = 11;
        waveData[11].wavesequence[4].movePattern = 11;
        waveData[11].wavesequence[4].timeToFinish = 9f;
        waveData[11].wavesequence[4].spawnRate = 0f;
        waveData[11].wavesequence[4].startingOffset = new Vector3(-45f, 0, 0);
        waveData[11].wavesequence[4].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[5].enemyList = new int[]{ 2 };
        waveData[11].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[5].enemyCount = 11;
        waveData[11].wavesequence[5].movePattern = 11;
        waveData[11].wavesequence[5].timeToFinish = 9f;
        waveData[11].wavesequence[5].spawnRate = 0f;
        waveData[11].wavesequence[5].startingOffset = new Vector3(-40f, 0, 0);
        waveData[11].wavesequence[5].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[6].enemyList = new int[]{ 3 };
        waveData[11].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[6].enemyCount = 11;
        waveData[11].wavesequence[6].movePattern = 11;
        waveData[11].wavesequence[6].timeToFinish = 9f;
        waveData[11].wavesequence[6].spawnRate = 0f;
        waveData[11].wavesequence[6].startingOffset = new Vector3(-45f, 0, 0);
        waveData[11].wavesequence[6].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[7].enemyList = new int[]{ 3 };
        waveData[11].wavesequence[7].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[7].enemyCount = 11;
        waveData[11].wavesequence[7].movePattern = 11;
        waveData[11].wavesequence[7].timeToFinish = 9f;
        waveData[11].wavesequence[7].spawnRate = 0f;
        waveData[11].wavesequence[7].startingOffset = new Vector3(-40f, 0, 0);
        waveData[11].wavesequence[7].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[8].enemyList = new int[]{ 4 };
        waveData[11].wavesequence[8].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[8].enemyCount = 11;
        waveData[11].wavesequence[8].movePattern = 11;
        waveData[11].wavesequence[8].timeToFinish = 9f;
        waveData[11].wavesequence[8].spawnRate = 0f;
        waveData[11].wavesequence[8].startingOffset = new Vector3(-45f, 0, 0);
        waveData[11].wavesequence[8].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[9].enemyList = new int[]{ 4 };
        waveData[11].wavesequence[9].enemyChances = new int[]{ 1 };
        // Sequence 9 has 10 enemies where its neighbours have 11, so from -40 in steps of 9 it
        // ends at -40 + 9 × 9 = 41.
        waveData[11].wavesequence[9].enemyCount = 10;
        waveData[11].wavesequence[9].movePattern = 11;
        waveData[11].wavesequence[9].timeToFinish = 9f;
        waveData[11].wavesequence[9].spawnRate = 0f;
        waveData[11].wavesequence[9].startingOffset = new Vector3(-40f, 0, 0);
        waveData[11].wavesequence[9].offsetGrowth = new Vector3(9, 0, 0);

        waveData[11].wavesequence[10].enemyList = new int[]{ 5 };
        waveData[11].wavesequence[10].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[10].enemyCount = 8;
        // Sequences 10 and 11 are a kind 5 pair at 15 and 15.5 that grow from the origin by 5 and
        // -5, with the second mirrored.
        waveData[11].wavesequence[10].movePattern = 21;
        waveData[11].wavesequence[10].timeToFinish = 5f;
        waveData[11].wavesequence[10].spawnRate = 0.5f;
        waveData[11].wavesequence[10].startingOffset = new Vector3(0, 0, 0);
        waveData[11].wavesequence[10].offsetGrowth = new Vector3(5, 0, 0);

        waveData[11].wavesequence[11].enemyList = new int[]{ 5 };
        waveData[11].wavesequence[11].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[11].enemyCount = 8;
        waveData[11].wavesequence[11].movePattern = 21;
        waveData[11].wavesequence[11].timeToFinish = 5f;
        waveData[11].wavesequence[11].spawnRate = 0.5f;
        waveData[11].wavesequence[11].mirrorPattern = true;
        waveData[11].wavesequence[11].startingOffset = new Vector3(0, 0, 0);
        waveData[11].wavesequence[11].offsetGrowth = new Vector3(-5, 0, 0);

        waveData[11].wavesequence[12].enemyList = new int[]{ 1, 2, 3, 4, 5 };
        waveData[11].wavesequence[12].enemyChances = new int[]{ 3, 4, 4, 3, 1 };
        // Forty enemies across kinds 1 to 5, with chances {3, 4, 4, 3, 1} totalling 15. enemyCount
        // is twice burstCount 20, with burstDelay 5.
        waveData[11].wavesequence[12].enemyCount = 40;
        waveData[11].wavesequence[12].movePattern = -1;
        waveData[11].wavesequence[12].timeToFinish = 5f;
        waveData[11].wavesequence[12].spawnRate = 0.1f;
        waveData[11].wavesequence[12].burstCount = 20;
        waveData[11].wavesequence[12].burstDelay = 5f;

        waveData[11].wavesequence[13].enemyList = new int[]{ 5 };
        waveData[11].wavesequence[13].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[13].enemyCount = 9;
        waveData[11].wavesequence[13].movePattern = 11;
        waveData[11].wavesequence[13].timeToFinish = 2.5f;
        waveData[11].wavesequence[13].spawnRate = 0.5f;
        waveData[11].wavesequence[13].mirrorPattern = true;
        // Nine enemies from -32 in steps of 8 reach -32 + 8 × 8 = 32, a row centred on 0. Sequence
        // 14 starts at the same -32 but writes no growth and no spawnRate.
        waveData[11].wavesequence[13].startingOffset = new Vector3(-32f, 0, 0);
        waveData[11].wavesequence[13].offsetGrowth = new Vector3(8, 0, 0);

        waveData[11].wavesequence[14].enemyList = new int[]{ 4 };
        waveData[11].wavesequence[14].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[14].enemyCount = 3;
        waveData[11].wavesequence[14].movePattern = 11;
        waveData[11].wavesequence[14].timeToFinish = 5f;
        waveData[11].wavesequence[14].startingOffset = new Vector3(-32f, 0, 0);

        // The last sequence, at 35, is a single kind 6. Kind 6 is not in this wave's list {2, 3,
        // 4, 5}.
        waveData[11].wavesequence[15].enemyList = new int[]{ 6 };
        waveData[11].wavesequence[15].enemyChances = new int[]{ 1 };
        waveData[11].wavesequence[15].enemyCount = 1;
        waveData[11].wavesequence[15].movePattern = 11;
        waveData[11].wavesequence[15].timeToFinish = 7f;
        waveData[11].wavesequence[15].spawnRate = 0f;


        //WAVE 12
        waveData[12].waveTime = 45f;
        // Six kinds with chances totalling 23 (2 + 4 + 6 + 6 + 4 + 1). Kinds 3 and 4 share the
        // largest value, 6.
        waveData[12].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6 };
        waveData[12].waveEnemyChances = new int[] { 2, 4, 6, 6, 4, 1 };
        waveData[12].waveMoveSpeed = 0.75f;
        // The gap from waveSpawnRate 2.2 down to 0.8 is 1.4, exactly 7 steps of the -0.2 growth.
        // Wave 13 uses the same three values.
        waveData[12].waveMinSpawnRate = 0.8f;
        waveData[12].waveSpawnRate = 2.2f;
        waveData[12].waveSpawnRateGrowth = -0.2f;
        waveData[12].waveBreakTime = 10f;
        waveData[12].waveHPMultiplier = 1.2f;
        waveData[12].waveHasSequence = true;
        waveData[12].allowRandomInSequence = true;
        waveData[12].sequenceCount = 6;

        for (int i = 0; i < waveData[12].sequenceCount; i++) {
            waveData[12].wavesequence.Add(new SequenceDef());
        }
        // Kind 11/12 spreads at 3, 10 and 20 alternate with kind 7 rows at 6 and 16, positions 0
        // to 4 of wavesequence in order.
        waveData[12].waveSequenceTimes = new float[] { 3f, 6f, 10f, 16f, 20f};

        waveData[12].wavesequence[0].enemyList = new int[]{ 11, 12};
        waveData[12].wavesequence[0].enemyChances = new int[]{ 1, 1 };
        waveData[12].wavesequence[0].enemyCount = 10;
        waveData[12].wavesequence[0].movePattern = -1;
        waveData[12].wavesequence[0].timeToFinish = 2f;
        waveData[12].wavesequence[0].spawnRate = 0.25f;

        waveData[12].wavesequence[1].enemyList = new int[]{ 7 };
        waveData[12].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[12].wavesequence[1].enemyCount = 6;
        waveData[12].wavesequence[1].movePattern = 22;
        waveData[12].wavesequence[1].timeToFinish = 4f;
        waveData[12].wavesequence[1].spawnRate = 0.75f;
        waveData[12].wavesequence[1].startingOffset = new Vector3(0, 0, 0);
        waveData[12].wavesequence[1].offsetGrowth = new Vector3(5, 0, 0);

        waveData[12].wavesequence[2].enemyList = new int[]{ 11, 12 };
        waveData[12].wavesequence[2].enemyChances = new int[]{ 1, 1 };
        // The -1 sequences grow from 10 to 20 to 30 enemies, each with timeToFinish 2 and
        // spawnRate 0.25. The third adds kind 13 at chance 1 against 3 and 3.
        waveData[12].wavesequence[2].enemyCount = 20;
        waveData[12].wavesequence[2].movePattern = -1;
        waveData[12].wavesequence[2].timeToFinish = 2f;
        waveData[12].wavesequence[2].spawnRate = 0.25f;

        waveData[12].wavesequence[3].enemyList = new int[]{ 7 };
        waveData[12].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[12].wavesequence[3].enemyCount = 6;
        waveData[12].wavesequence[3].movePattern = 22;
        waveData[12].wavesequence[3].timeToFinish = 4f;
        waveData[12].wavesequence[3].spawnRate = 0.75f;
        // Sequence 3 repeats sequence 1's kind, count, pattern and timing, with mirrorPattern and
        // growth -5 in place of 5.
        waveData[12].wavesequence[3].mirrorPattern = true;
        waveData[12].wavesequence[3].startingOffset = new Vector3(0, 0, 0);
        waveData[12].wavesequence[3].offsetGrowth = new Vector3(-5, 0, 0);

        waveData[12].wavesequence[4].enemyList = new int[]{ 11, 12, 13 };
        waveData[12].wavesequence[4].enemyChances = new int[]{ 3, 3, 1 };
        waveData[12].wavesequence[4].enemyCount = 30;
        waveData[12].wavesequence[4].movePattern = -1;
        waveData[12].wavesequence[4].timeToFinish = 2f;
        waveData[12].wavesequence[4].spawnRate = 0.25f;


        //WAVE 13
        waveData[13].waveDialogCount = 1;
        // The only dialog, entry 16, is timed at 44, one unit before the waveTime of 45.
        waveData[13].waveDialogTimes = new float[] { 44f };
        waveData[13].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[16]
        };
        waveData[13].randomStartTime = 10f;
        // -1 is the only negative value written to waveMaxSpawn. Waves 1, 3, 7 and 11 write
        // positive caps.
        waveData[13].waveMaxSpawn = -1;
        waveData[13].waveTime = 45f;
        waveData[13].waveEnemyList = new int[] { 2, 3, 4, 5, 7, 11, 12, 13 };
        waveData[13].waveEnemyChances = new int[] { 1, 1, 2, 2, 1, 1, 2, 1 };
        waveData[13].waveMoveSpeed = 0.75f;
        waveData[13].waveMinSpawnRate = 0.8f;
        waveData[13].waveSpawnRate = 2.2f;
        waveData[13].waveSpawnRateGrowth = -0.2f;
        waveData[13].waveBreakTime = 10f;
        waveData[13].waveHPMultiplier = 1.2f;
        waveData[13].waveHasSequence = true;
        waveData[13].allowRandomInSequence = true;
        waveData[13].sequenceCount = 5;

        for (int i = 0; i < waveData[13].sequenceCount; i++) {
            waveData[13].wavesequence.Add(new SequenceDef());
        }
        // Sequences 2 and 3 both start at 8. Their offsets and growths have opposite signs (-10
        // and -10 against 10 and 10), and neither sets mirrorPattern.
        waveData[13].waveSequenceTimes = new float[] { 3f, 6f, 8f, 8f, 25f };

        waveData[13].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[13].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[13].wavesequence[0].enemyCount = 8;
        waveData[13].wavesequence[0].movePattern = 11;
        waveData[13].wavesequence[0].timeToFinish = 2f;
        waveData[13].wavesequence[0].spawnRate = 0f;
        // Eight kind 7 from -35 in steps of 10 reach -35 + 7 × 10 = 35, a row centred on 0, all
        // with spawnRate 0.
        waveData[13].wavesequence[0].startingOffset = new Vector3(-35f, 0, 0);
        waveData[13].wavesequence[0].offsetGrowth = new Vector3(10, 0, 0);

        // Kind 8 is absent from this wave's list and first appears here as a single enemy at 6,
        // ahead of the two four-enemy rows at 8.
        waveData[13].wavesequence[1].enemyList = new int[]{ 8 };
        waveData[13].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[13].wavesequence[1].enemyCount = 1;
        waveData[13].wavesequence[1].movePattern = 11;
        waveData[13].wavesequence[1].timeToFinish = 5f;
        waveData[13].wavesequence[1].spawnRate = 0f;

        waveData[13].wavesequence[2].enemyList = new int[]{ 8 };
        waveData[13].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[13].wavesequence[2].enemyCount = 4;
        waveData[13].wavesequence[2].movePattern = 11;
        waveData[13].wavesequence[2].timeToFinish = 5f;
        waveData[13].wavesequence[2].spawnRate = 2f;
        // Four enemies from -10 growing by -10 reach -10 - 3 × 10 = -40, and the twin reaches 40,
        // so the two rows move outward from the centre.
        waveData[13].wavesequence[2].startingOffset = new Vector3(-10, 0, 0);
        waveData[13].wavesequence[2].offsetGrowth = new Vector3(-10, 0, 0);

        waveData[13].wavesequence[3].enemyList = new int[]{ 8 };
        waveData[13].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[13].wavesequence[3].enemyCount = 4;
        waveData[13].wavesequence[3].movePattern = 11;
        waveData[13].wavesequence[3].timeToFinish = 5f;
        waveData[13].wavesequence[3].spawnRate = 2f;
        waveData[13].wavesequence[3].startingOffset = new Vector3(10, 0, 0);
        waveData[13].wavesequence[3].offsetGrowth = new Vector3(10, 0, 0);

        // The last sequence, at 25, mixes kinds 7 and 8 at chances {2, 1}: 25 enemies with
        // spawnRate 0.5.
        waveData[13].wavesequence[4].enemyList = new int[]{ 7, 8 };
        waveData[13].wavesequence[4].enemyChances = new int[]{ 2, 1 };
        waveData[13].wavesequence[4].enemyCount = 25;
        waveData[13].wavesequence[4].movePattern = -1;
        waveData[13].wavesequence[4].timeToFinish = 5f;
        waveData[13].wavesequence[4].spawnRate = 0.5f;


        //WAVE 14
        waveData[14].randomStartTime = 5f;
        waveData[14].waveTime = 45f;
        // Same kinds and chances as wave 13. The waveMinSpawnRate and waveSpawnRate below are each
        // 0.1 and 0.2 lower than wave 13's, at 0.7 and 2.
        waveData[14].waveEnemyList = new int[] { 2, 3, 4, 5, 7, 11, 12, 13 };
        waveData[14].waveEnemyChances = new int[] { 1, 1, 2, 2, 1, 1, 2, 1 };
        waveData[14].waveMoveSpeed = 0.75f;
        waveData[14].waveMinSpawnRate = 0.7f;
        waveData[14].waveSpawnRate = 2f;
        waveData[14].waveSpawnRateGrowth = -0.2f;
        waveData[14].waveBreakTime = 10f;
        // 1.5 is above the 1.3 and 1.4 that waves 16 and 17 set after it.
        waveData[14].waveHPMultiplier = 1.5f;
        waveData[14].waveHasSequence = true;
        waveData[14].allowRandomInSequence = true;
        waveData[14].sequenceCount = 7;

        for (int i = 0; i < waveData[14].sequenceCount; i++) {
            waveData[14].wavesequence.Add(new SequenceDef());
        }
        // Sequences 5 and 6 both start at 25 as a mirrored pair.
        waveData[14].waveSequenceTimes = new float[] { 0f, 3f, 4f, 14f, 20f, 25f, 25f };

        // Kind 9 first appears at time 0 as one enemy with zero offsets. Rows of four follow at 3
        // and 4, starting from -25 and 25 with zero growth, so each row of four keeps one offset.
        waveData[14].wavesequence[0].enemyList = new int[]{ 9 };
        waveData[14].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[14].wavesequence[0].enemyCount = 1;
        waveData[14].wavesequence[0].movePattern = 11;
        waveData[14].wavesequence[0].timeToFinish = 3f;
        waveData[14].wavesequence[0].spawnRate = 2f;
        waveData[14].wavesequence[0].startingOffset = new Vector3(0, 0, 0);
        waveData[14].wavesequence[0].offsetGrowth = new Vector3(0, 0, 0);

        waveData[14].wavesequence[1].enemyList = new int[]{ 9 };
        waveData[14].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[14].wavesequence[1].enemyCount = 4;
        waveData[14].wavesequence[1].movePattern = 11;
        waveData[14].wavesequence[1].timeToFinish = 3f;
        waveData[14].wavesequence[1].spawnRate = 2f;
        waveData[14].wavesequence[1].startingOffset = new Vector3(-25f, 0, 0);
        waveData[14].wavesequence[1].offsetGrowth = new Vector3(0, 0, 0);

        waveData[14].wavesequence[2].enemyList = new int[]{ 9 };
        waveData[14].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[14].wavesequence[2].enemyCount = 4;
        waveData[14].wavesequence[2].movePattern = 11;
        waveData[14].wavesequence[2].timeToFinish = 3f;
        waveData[14].wavesequence[2].spawnRate = 2f;
        waveData[14].wavesequence[2].startingOffset = new Vector3(25f, 0, 0);
        waveData[14].wavesequence[2].offsetGrowth = new Vector3(0, 0, 0);

        waveData[14].wavesequence[3].enemyList = new int[]{ 3, 4, 5 };
        waveData[14].wavesequence[3].enemyChances = new int[]{ 1, 2, 2 };
        // Two -1 sequences at 14 and 20 with 25 enemies each at spawnRate 0.1: one draws kinds 3
        // to 5, the other kinds 11 to 13.
        waveData[14].wavesequence[3].enemyCount = 25;
        waveData[14].wavesequence[3].movePattern = -1;
        waveData[14].wavesequence[3].timeToFinish = 3f;
        waveData[14].wavesequence[3].spawnRate = 0.1f;

        waveData[14].wavesequence[4].enemyList = new int[]{ 11, 12, 13 };
        waveData[14].wavesequence[4].enemyChances = new int[]{ 1, 2, 1 };
        waveData[14].wavesequence[4].enemyCount = 25;
        waveData[14].wavesequence[4].movePattern = -1;
        waveData[14].wavesequence[4].timeToFinish = 3f;
        waveData[14].wavesequence[4].spawnRate = 0.1f;

        waveData[14].wavesequence[5].enemyList = new int[]{ 7, 8 };
        waveData[14].wavesequence[5].enemyChances = new int[]{ 2, 1 };
        waveData[14].wavesequence[5].enemyCount = 25;
        // movePattern 9 is shared with wave 20's sequence 2 and wave 24's sequence 8.
        waveData[14].wavesequence[5].movePattern = 9;
        waveData[14].wavesequence[5].timeToFinish = 5f;
        waveData[14].wavesequence[5].spawnRate = 0.3f;

        waveData[14].wavesequence[6].enemyList = new int[]{ 7, 8 };
        waveData[14].wavesequence[6].enemyChances = new int[]{ 2, 1 };
        waveData[14].wavesequence[6].enemyCount = 25;
        waveData[14].wavesequence[6].movePattern = 9;
        waveData[14].wavesequence[6].timeToFinish = 5f;
        waveData[14].wavesequence[6].spawnRate = 0.3f;
        waveData[14].wavesequence[6].mirrorPattern = true;


        //WAVE 15
        waveData[15].waveTime = 45f;
        // Wave 15 is a challenge wave that sets no waveHPMultiplier, as with waves 5 and 10; waves
        // 20 and 25 do set one.
        waveData[15].isChallengeWave = true;
        waveData[15].waveOverrideAllowShatter = false;
        waveData[15].waveMoveSpeed = 0.8f;
        waveData[15].waveHasSequence = true;
        waveData[15].allowRandomInSequence = false;
        waveData[15].sequenceCount = 10;
        waveData[15].waveOverrideAllowShooting = false;

        for (int i = 0; i < waveData[15].sequenceCount; i++) {
            waveData[15].wavesequence.Add(new SequenceDef());
        }
        // Times group a sequence with its mirrored twin: 2 and 5 for sequences 0 and 1, 16 and 16
        // for 3 and 4, 25 and 26 for 5 and 6, and 37 and 37 for 7 and 8.
        waveData[15].waveSequenceTimes = new float[] { 2f, 5f, 10f, 16f, 16f, 25f, 26f, 37f, 37f };

        waveData[15].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[15].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[0].enemyCount = 15;
        // Fifteen enemies in bursts of 3 is five bursts' worth. burstDelay 0.5 is the shortest
        // delay set in the file.
        waveData[15].wavesequence[0].burstCount = 3;
        waveData[15].wavesequence[0].burstDelay = 0.5f;
        waveData[15].wavesequence[0].movePattern = 25;
        waveData[15].wavesequence[0].timeToFinish = 2f;
        waveData[15].wavesequence[0].spawnRate = 0.15f;
        // This offset moves along z only. Sequences 0 and 1 use it unchanged, and sequence 1 adds
        // mirrorPattern.
        waveData[15].wavesequence[0].startingOffset = new Vector3(0, 0, -10);

        waveData[15].wavesequence[1].enemyList = new int[]{ 7 };
        waveData[15].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[1].enemyCount = 15;
        waveData[15].wavesequence[1].burstCount = 3;
        waveData[15].wavesequence[1].burstDelay = 0.5f;
        waveData[15].wavesequence[1].movePattern = 25;
        waveData[15].wavesequence[1].timeToFinish = 2f;
        waveData[15].wavesequence[1].mirrorPattern = true;
        waveData[15].wavesequence[1].spawnRate = 0.15f;
        waveData[15].wavesequence[1].startingOffset = new Vector3(0, 0, -10);

        waveData[15].wavesequence[2].enemyList = new int[]{ 4 };
        waveData[15].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[2].enemyCount = 10;
        waveData[15].wavesequence[2].movePattern = 8;
        waveData[15].wavesequence[2].timeToFinish = 3f;
        waveData[15].wavesequence[2].spawnRate = 0.5f;

        waveData[15].wavesequence[3].enemyList = new int[]{ 12 };
        waveData[15].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[3].enemyCount = 16;
        // Sixteen enemies in bursts of 4 on movePattern 0, paired with sequence 4, which is
        // identical except for mirrorPattern.
        waveData[15].wavesequence[3].movePattern = 0;
        waveData[15].wavesequence[3].timeToFinish = 3f;
        waveData[15].wavesequence[3].spawnRate = 0.25f;
        waveData[15].wavesequence[3].burstCount = 4;
        waveData[15].wavesequence[3].burstDelay = 1f;

        waveData[15].wavesequence[4].enemyList = new int[]{ 12 };
        waveData[15].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[4].enemyCount = 16;
        waveData[15].wavesequence[4].mirrorPattern = true;
        waveData[15].wavesequence[4].movePattern = 0;
        waveData[15].wavesequence[4].timeToFinish = 3f;
        waveData[15].wavesequence[4].spawnRate = 0.25f;
        waveData[15].wavesequence[4].burstCount = 4;
        waveData[15].wavesequence[4].burstDelay = 1f;

        waveData[15].wavesequence[5].enemyList = new int[]{ 8 };
        waveData[15].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[5].enemyCount = 12;
        waveData[15].wavesequence[5].movePattern = 23;
        // reverseMovement with bursts of 2 out of 12. Twelve enemies from -30 in steps of 1.5
        // reach -30 + 11 × 1.5 = -13.5, and the mirrored twin from 30 reaches 13.5.
        waveData[15].wavesequence[5].reverseMovement = true;
        waveData[15].wavesequence[5].timeToFinish = 3f;
        waveData[15].wavesequence[5].spawnRate = 0.5f;
        waveData[15].wavesequence[5].burstCount = 2;
        waveData[15].wavesequence[5].burstDelay = 1f;
        waveData[15].wavesequence[5].startingOffset = new Vector3(-30, 0, 0);
        waveData[15].wavesequence[5].offsetGrowth = new Vector3(1.5f, 0, 0);

        waveData[15].wavesequence[6].enemyList = new int[]{ 8 };
        waveData[15].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[6].enemyCount = 12;
        waveData[15].wavesequence[6].mirrorPattern = true;
        waveData[15].wavesequence[6].reverseMovement = true;
        waveData[15].wavesequence[6].movePattern = 23;
        waveData[15].wavesequence[6].timeToFinish = 3f;
        waveData[15].wavesequence[6].spawnRate = 0.5f;
        waveData[15].wavesequence[6].burstCount = 2;
        waveData[15].wavesequence[6].burstDelay = 1f;
        waveData[15].wavesequence[6].startingOffset = new Vector3(30, 0, 0);
        waveData[15].wavesequence[6].offsetGrowth = new Vector3(-1.5f, 0, 0);

        waveData[15].wavesequence[7].enemyList = new int[]{ 13 };
        waveData[15].wavesequence[7].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[7].enemyCount = 12;
        // movePattern 17 appears here and again in waves 18 and 22.
        waveData[15].wavesequence[7].movePattern = 17;
        waveData[15].wavesequence[7].timeToFinish = 4f;
        waveData[15].wavesequence[7].spawnRate = 0.25f;

        waveData[15].wavesequence[8].enemyList = new int[]{ 13 };
        waveData[15].wavesequence[8].enemyChances = new int[]{ 1 };
        waveData[15].wavesequence[8].enemyCount = 12;
        waveData[15].wavesequence[8].mirrorPattern = true;
        waveData[15].wavesequence[8].movePattern = 17;
        waveData[15].wavesequence[8].timeToFinish = 4f;
        waveData[15].wavesequence[8].spawnRate = 0.25f;


        //WAVE 16
        waveData[16].randomStartTime = 5f;
        waveData[16].waveTime = 45f;
        // Eleven kinds with chances totalling 17. Wave 17 repeats this exact list and these
        // chances.
        waveData[16].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 13 };
        waveData[16].waveEnemyChances = new int[] { 1, 1, 1, 3, 4, 1, 1, 1, 1, 2, 1 };
        waveData[16].waveMoveSpeed = 0.8f;
        waveData[16].waveMinSpawnRate = 0.7f;
        waveData[16].waveSpawnRate = 1.8f;
        waveData[16].waveSpawnRateGrowth = -0.2f;
        waveData[16].waveBreakTime = 10f;
        waveData[16].waveHPMultiplier = 1.3f;
        waveData[16].waveHasSequence = true;
        waveData[16].allowRandomInSequence = true;
        waveData[16].sequenceCount = 7;

        for (int i = 0; i < waveData[16].sequenceCount; i++) {
            waveData[16].wavesequence.Add(new SequenceDef());
        }
        // Sequence 0 starts at time 0. A group of kind 9 at 30, 31 and 31 ends the list.
        waveData[16].waveSequenceTimes = new float[] { 0f, 15f, 20f, 25f, 30f, 31f, 31f };

        waveData[16].wavesequence[0].enemyList = new int[]{ 11, 12 };
        waveData[16].wavesequence[0].enemyChances = new int[]{ 1, 1 };
        // Thirty-five enemies with spawnRate 0.1 and timeToFinish 1. The enemyCount is the largest
        // in this wave.
        waveData[16].wavesequence[0].enemyCount = 35;
        waveData[16].wavesequence[0].movePattern = -1;
        waveData[16].wavesequence[0].timeToFinish = 1f;
        waveData[16].wavesequence[0].spawnRate = 0.1f;

        waveData[16].wavesequence[1].enemyList = new int[]{ 6 };
        waveData[16].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[16].wavesequence[1].enemyCount = 3;
        waveData[16].wavesequence[1].movePattern = 11;
        waveData[16].wavesequence[1].timeToFinish = 5f;
        waveData[16].wavesequence[1].spawnRate = 3f;
        // Three kind 6 enemies from -45 in steps of 18 land at -45, -27 and -9, with spawnRate 3.
        waveData[16].wavesequence[1].startingOffset = new Vector3(-45f, 0, 0);
        waveData[16].wavesequence[1].offsetGrowth = new Vector3(18, 0, 0);

        waveData[16].wavesequence[2].enemyList = new int[]{ 8 };
        waveData[16].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[16].wavesequence[2].enemyCount = 10;
        waveData[16].wavesequence[2].movePattern = 11;
        waveData[16].wavesequence[2].timeToFinish = 1.5f;
        waveData[16].wavesequence[2].spawnRate = 0.5f;
        waveData[16].wavesequence[2].startingOffset = new Vector3(-45f, 0, 0);
        waveData[16].wavesequence[2].offsetGrowth = new Vector3(18, 0, 0);

        waveData[16].wavesequence[3].enemyList = new int[]{ 8 };
        waveData[16].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[16].wavesequence[3].enemyCount = 10;
        waveData[16].wavesequence[3].movePattern = 11;
        waveData[16].wavesequence[3].timeToFinish = 1.5f;
        waveData[16].wavesequence[3].spawnRate = 0.5f;
        waveData[16].wavesequence[3].startingOffset = new Vector3(45f, 0, 0);
        waveData[16].wavesequence[3].offsetGrowth = new Vector3(-18, 0, 0);

        waveData[16].wavesequence[4].enemyList = new int[]{ 9 };
        waveData[16].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[16].wavesequence[4].enemyCount = 1;
        waveData[16].wavesequence[4].movePattern = 11;
        waveData[16].wavesequence[4].timeToFinish = 2.5f;
        waveData[16].wavesequence[4].spawnRate = 0.5f;
        waveData[16].wavesequence[4].startingOffset = new Vector3(0, 0, 0);
        waveData[16].wavesequence[4].offsetGrowth = new Vector3(0, 0, 0);

        waveData[16].wavesequence[5].enemyList = new int[]{ 9 };
        waveData[16].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[16].wavesequence[5].enemyCount = 3;
        waveData[16].wavesequence[5].movePattern = 11;
        waveData[16].wavesequence[5].timeToFinish = 2.5f;
        waveData[16].wavesequence[5].spawnRate = 0.5f;
        waveData[16].wavesequence[5].startingOffset = new Vector3(0, 0, 0);
        // Sequences 5 and 6 grow from the origin in opposite directions, by -15 and 15, with three
        // enemies each reaching -30 and 30. They follow the single centred kind 9 of sequence 4.
        waveData[16].wavesequence[5].offsetGrowth = new Vector3(-15, 0, 0);

        waveData[16].wavesequence[6].enemyList = new int[]{ 9 };
        waveData[16].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[16].wavesequence[6].enemyCount = 3;
        waveData[16].wavesequence[6].movePattern = 11;
        waveData[16].wavesequence[6].timeToFinish = 2.5f;
        waveData[16].wavesequence[6].spawnRate = 0.5f;
        waveData[16].wavesequence[6].startingOffset = new Vector3(0, 0, 0);
        waveData[16].wavesequence[6].offsetGrowth = new Vector3(15, 0, 0);


        //WAVE 17
        waveData[17].randomStartTime = 15f;
        waveData[17].waveTime = 45f;
        waveData[17].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 13 };
        waveData[17].waveEnemyChances = new int[] { 1, 1, 1, 3, 4, 1, 1, 1, 1, 2, 1 };
        waveData[17].waveMoveSpeed = 0.85f;
        waveData[17].waveMinSpawnRate = 0.65f;
        waveData[17].waveSpawnRate = 2f;
        waveData[17].waveSpawnRateGrowth = -0.25f;
        waveData[17].waveBreakTime = 10f;
        waveData[17].waveHPMultiplier = 1.4f;
        waveData[17].waveHasSequence = true;
        waveData[17].allowRandomInSequence = true;
        waveData[17].sequenceCount = 6;

        for (int i = 0; i < waveData[17].sequenceCount; i++) {
            waveData[17].wavesequence.Add(new SequenceDef());
        }
        // Sequences 1 and 2 both start at 8 as a mirrored pair; the lone kind 10 comes at 35.
        waveData[17].waveSequenceTimes = new float[] { 2f, 8f, 8f, 15f, 25f, 35f };

        // Fifty enemies from four kinds at chances {1, 2, 1, 2}, totalling 6. spawnRate 0.05 is
        // the smallest in this wave.
        waveData[17].wavesequence[0].enemyList = new int[]{ 4, 5, 11, 12 };
        waveData[17].wavesequence[0].enemyChances = new int[]{ 1, 2, 1, 2 };
        waveData[17].wavesequence[0].enemyCount = 50;
        waveData[17].wavesequence[0].movePattern = -1;
        waveData[17].wavesequence[0].timeToFinish = 3f;
        waveData[17].wavesequence[0].spawnRate = 0.05f;

        waveData[17].wavesequence[1].enemyList = new int[]{ 4 };
        waveData[17].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[17].wavesequence[1].enemyCount = 20;
        waveData[17].wavesequence[1].movePattern = 2;
        waveData[17].wavesequence[1].timeToFinish = 3f;
        // This offset moves only along z. Sequences 1 and 2 share it along with reverseMovement,
        // and only sequence 2 sets mirrorPattern.
        waveData[17].wavesequence[1].startingOffset = new Vector3(0f, 0f, 5f);
        waveData[17].wavesequence[1].reverseMovement = true;
        waveData[17].wavesequence[1].spawnRate = 0.3f;

        waveData[17].wavesequence[2].enemyList = new int[]{ 4 };
        waveData[17].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[17].wavesequence[2].enemyCount = 20;
        waveData[17].wavesequence[2].movePattern = 2;
        waveData[17].wavesequence[2].timeToFinish = 3f;
        waveData[17].wavesequence[2].spawnRate = 0.3f;
        waveData[17].wavesequence[2].startingOffset = new Vector3(0f, 0f, 5f);
        waveData[17].wavesequence[2].reverseMovement = true;
        waveData[17].wavesequence[2].mirrorPattern = true;

        waveData[17].wavesequence[3].enemyList = new int[]{ 3 };
        waveData[17].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[17].wavesequence[3].enemyCount = 50;
        waveData[17].wavesequence[3].movePattern = 20;
        waveData[17].wavesequence[3].timeToFinish = 3f;
        waveData[17].wavesequence[3].spawnRate = 0.1f;
        // The only place in the file that writes false to mirrorPattern. movePattern 20 appears
        // here and in wave 25.
        waveData[17].wavesequence[3].mirrorPattern = false;

        waveData[17].wavesequence[4].enemyList = new int[]{ 7, 8, 9 };
        waveData[17].wavesequence[4].enemyChances = new int[]{ 1, 1, 1};
        waveData[17].wavesequence[4].enemyCount = 30;
        waveData[17].wavesequence[4].movePattern = -1;
        waveData[17].wavesequence[4].timeToFinish = 3f;
        waveData[17].wavesequence[4].spawnRate = 0.1f;

        // Kind 10 is absent from the wave list, and this sequence writes no spawnRate.
        waveData[17].wavesequence[5].enemyList = new int[]{ 10 };
        waveData[17].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[17].wavesequence[5].enemyCount = 1;
        waveData[17].wavesequence[5].movePattern = 11;
        waveData[17].wavesequence[5].timeToFinish = 5f;


        //WAVE 18
        waveData[18].randomStartTime = 0f;
        waveData[18].waveTime = 45f;
        // Twelve kinds with chances totalling 18; kind 5 is largest at 4.
        waveData[18].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13 };
        waveData[18].waveEnemyChances = new int[] { 1, 1, 1, 3, 4, 1, 1, 1, 1, 2, 1, 1 };
        waveData[18].waveMoveSpeed = 0.9f;
        // The gap from waveSpawnRate 1.5 down to 0.4 is 1.1, which is 4.4 steps of the -0.25
        // growth.
        waveData[18].waveMinSpawnRate = 0.4f;
        waveData[18].waveSpawnRate = 1.5f;
        waveData[18].waveSpawnRateGrowth = -0.25f;
        waveData[18].waveBreakTime = 10f;
        waveData[18].waveHPMultiplier = 1.5f;
        waveData[18].waveHasSequence = true;
        waveData[18].allowRandomInSequence = true;
        waveData[18].sequenceCount = 2;

        for (int i = 0; i < waveData[18].sequenceCount; i++) {
            waveData[18].wavesequence.Add(new SequenceDef());
        }
        // Only two sequences: fifty kind 7 from 2, then one kind 5 at 26.
        waveData[18].waveSequenceTimes = new float[] { 2f, 26f };

        waveData[18].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[18].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[18].wavesequence[0].enemyCount = 50;
        // Fifty enemies in bursts of 5 is ten bursts' worth, with burstDelay 2.
        waveData[18].wavesequence[0].burstCount = 5;
        waveData[18].wavesequence[0].movePattern = 17;
        waveData[18].wavesequence[0].timeToFinish = 3f;
        waveData[18].wavesequence[0].spawnRate = 0.15f;
        waveData[18].wavesequence[0].burstDelay = 2f;

        waveData[18].wavesequence[1].enemyList = new int[]{ 5 };
        waveData[18].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[18].wavesequence[1].enemyCount = 1;
        waveData[18].wavesequence[1].movePattern = 21;
        // A single kind 5 on movePattern 21 with no spawnRate written.
        waveData[18].wavesequence[1].timeToFinish = 5f;


        //WAVE 19
        waveData[19].waveDialogCount = 1;
        // The only dialog is entry 4 at time 1.
        waveData[19].waveDialogTimes = new float[] { 1f };
        waveData[19].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[4]
        };
        waveData[19].randomStartTime = 5f;
        waveData[19].waveTime = 45f;
        waveData[19].waveEnemyList = new int[] { 7, 8, 9, 10 };
        // Kinds {7, 8, 9, 10} at chances 7, 4, 3 and 1, totalling 15. Kind 10 appears in a
        // wave-level list for the first time here.
        waveData[19].waveEnemyChances = new int[] { 7, 4, 3, 1 };
        waveData[19].waveMoveSpeed = 0.9f;
        waveData[19].waveMinSpawnRate = 0.5f;
        waveData[19].waveSpawnRate = 1.75f;
        waveData[19].waveSpawnRateGrowth = -0.25f;
        waveData[19].waveBreakTime = 10f;
        // 1.7 is above the challenge wave 20's 1.2 and wave 21's 1.6 that follow.
        waveData[19].waveHPMultiplier = 1.7f;
        waveData[19].waveHasSequence = true;
        waveData[19].allowRandomInSequence = true;
        waveData[19].sequenceCount = 9;

        for (int i = 0; i < waveData[19].sequenceCount; i++) {
            waveData[19].wavesequence.Add(new SequenceDef());
        }
        // Nine times for nine sequences, spread from 1 to 35.
        waveData[19].waveSequenceTimes = new float[] { 1f, 10f, 15f, 20f, 21f, 26f, 28f, 32f, 35f };

        waveData[19].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[19].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[0].enemyCount = 50;
        waveData[19].wavesequence[0].burstCount = 10;
        waveData[19].wavesequence[0].movePattern = -1;
        waveData[19].wavesequence[0].timeToFinish = 2.5f;
        // Fifty kind 7 at spawnRate 0.05, in bursts of 10 (five bursts' worth) with burstDelay 4.
        waveData[19].wavesequence[0].spawnRate = 0.05f;
        waveData[19].wavesequence[0].burstDelay = 4f;

        waveData[19].wavesequence[1].enemyList = new int[]{ 8 };
        waveData[19].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[1].enemyCount = 10;
        waveData[19].wavesequence[1].burstCount = 5;
        waveData[19].wavesequence[1].movePattern = 25;
        waveData[19].wavesequence[1].timeToFinish = 1.5f;
        waveData[19].wavesequence[1].spawnRate = 0.3f;
        waveData[19].wavesequence[1].burstDelay = 2.5f;

        waveData[19].wavesequence[2].enemyList = new int[]{ 8 };
        waveData[19].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[2].enemyCount = 10;
        waveData[19].wavesequence[2].burstCount = 5;
        waveData[19].wavesequence[2].movePattern = 16;
        waveData[19].wavesequence[2].timeToFinish = 2.5f;
        waveData[19].wavesequence[2].spawnRate = 0.25f;
        waveData[19].wavesequence[2].burstDelay = 2.5f;

        waveData[19].wavesequence[3].enemyList = new int[]{ 7 };
        waveData[19].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[3].enemyCount = 10;
        waveData[19].wavesequence[3].movePattern = 11;
        waveData[19].wavesequence[3].timeToFinish = 1f;
        waveData[19].wavesequence[3].spawnRate = 0.05f;
        // Sequences 3 to 6 share startingOffset -40 and growth 8. Ten enemies reach -40 + 9 × 8 =
        // 32, and the eight-enemy rows reach -40 + 7 × 8 = 16.
        waveData[19].wavesequence[3].startingOffset = new Vector3(-40f, 0, 0);
        waveData[19].wavesequence[3].offsetGrowth = new Vector3(8, 0, 0);

        waveData[19].wavesequence[4].enemyList = new int[]{ 7 };
        waveData[19].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[4].enemyCount = 10;
        waveData[19].wavesequence[4].movePattern = 11;
        waveData[19].wavesequence[4].timeToFinish = 1f;
        waveData[19].wavesequence[4].spawnRate = 0.05f;
        waveData[19].wavesequence[4].startingOffset = new Vector3(-40f, 0, 0);
        waveData[19].wavesequence[4].offsetGrowth = new Vector3(8, 0, 0);

        waveData[19].wavesequence[5].enemyList = new int[]{ 8 };
        waveData[19].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[5].enemyCount = 8;
        waveData[19].wavesequence[5].movePattern = 11;
        waveData[19].wavesequence[5].timeToFinish = 1.5f;
        waveData[19].wavesequence[5].spawnRate = 0.1f;
        waveData[19].wavesequence[5].startingOffset = new Vector3(-40f, 0, 0);
        waveData[19].wavesequence[5].offsetGrowth = new Vector3(8, 0, 0);

        waveData[19].wavesequence[6].enemyList = new int[]{ 8 };
        waveData[19].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[6].enemyCount = 8;
        waveData[19].wavesequence[6].movePattern = 11;
        waveData[19].wavesequence[6].timeToFinish = 1.5f;
        waveData[19].wavesequence[6].spawnRate = 0.1f;
        waveData[19].wavesequence[6].startingOffset = new Vector3(-40f, 0, 0);
        waveData[19].wavesequence[6].offsetGrowth = new Vector3(8, 0, 0);

        waveData[19].wavesequence[7].enemyList = new int[]{ 9 };
        waveData[19].wavesequence[7].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[7].enemyCount = 6;
        waveData[19].wavesequence[7].movePattern = 24;
        waveData[19].wavesequence[7].timeToFinish = 3f;
        waveData[19].wavesequence[7].spawnRate = 0.25f;

        waveData[19].wavesequence[8].enemyList = new int[]{ 10 };
        waveData[19].wavesequence[8].enemyChances = new int[]{ 1 };
        waveData[19].wavesequence[8].enemyCount = 2;
        waveData[19].wavesequence[8].movePattern = 26;
        waveData[19].wavesequence[8].timeToFinish = 3.5f;
        waveData[19].wavesequence[8].spawnRate = 3f;
        // Two kind 10 enemies from -25 growing by 35 land at -25 and -25 + 35 = 10.
        waveData[19].wavesequence[8].startingOffset = new Vector3(-25f, 0, 0);
        waveData[19].wavesequence[8].offsetGrowth = new Vector3(35, 0, 0);


        //WAVE 20
        waveData[20].waveTime = 45f;
        // Wave 20 is a challenge wave that does set waveHPMultiplier, at 1.2.
        waveData[20].isChallengeWave = true;
        waveData[20].waveOverrideAllowShatter = false;
        waveData[20].waveMoveSpeed = 0.8f;
        waveData[20].waveHasSequence = true;
        waveData[20].allowRandomInSequence = false;
        waveData[20].waveHPMultiplier = 1.2f;
        waveData[20].sequenceCount = 10;
        waveData[20].waveOverrideAllowShooting = false;

        for (int i = 0; i < waveData[20].sequenceCount; i++) {
            waveData[20].wavesequence.Add(new SequenceDef());
        }
        // Ten times for ten sequences. 2/2, 16/16.5 and 28/29 each group a sequence with its
        // mirrored twin. The 9/9 pair instead differs by reverseMovement and spawnRate (0.1
        // against 0.2).
        waveData[20].waveSequenceTimes = new float[] { 2f, 2f, 5f, 9f, 9f, 16f, 16.5f, 28f, 29f, 37f };

        waveData[20].wavesequence[0].enemyList = new int[]{ 3 };
        waveData[20].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[0].enemyCount = 20;
        // movePattern 19 is used only by this pair of sequences.
        waveData[20].wavesequence[0].movePattern = 19;
        waveData[20].wavesequence[0].timeToFinish = 2f;
        waveData[20].wavesequence[0].spawnRate = 0.1f;

        waveData[20].wavesequence[1].enemyList = new int[]{ 3 };
        waveData[20].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[1].enemyCount = 20;
        waveData[20].wavesequence[1].movePattern = 19;
        waveData[20].wavesequence[1].mirrorPattern = true;
        waveData[20].wavesequence[1].timeToFinish = 2f;
        waveData[20].wavesequence[1].spawnRate = 0.1f;

        waveData[20].wavesequence[2].enemyList = new int[]{ 11 };
        waveData[20].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[2].enemyCount = 20;
        waveData[20].wavesequence[2].movePattern = 9;
        waveData[20].wavesequence[2].timeToFinish = 2f;
        waveData[20].wavesequence[2].spawnRate = 0.25f;

        waveData[20].wavesequence[3].enemyList = new int[]{ 12 };
        waveData[20].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[3].enemyCount = 20;
        waveData[20].wavesequence[3].movePattern = 6;
        waveData[20].wavesequence[3].timeToFinish = 3f;
        waveData[20].wavesequence[3].spawnRate = 0.1f;

        waveData[20].wavesequence[4].enemyList = new int[]{ 12 };
        waveData[20].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[4].enemyCount = 20;
        waveData[20].wavesequence[4].movePattern = 6;
        waveData[20].wavesequence[4].reverseMovement = true;
        waveData[20].wavesequence[4].timeToFinish = 3f;
        waveData[20].wavesequence[4].spawnRate = 0.2f;

        waveData[20].wavesequence[5].enemyList = new int[]{ 5 };
        waveData[20].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[5].enemyCount = 30;
        waveData[20].wavesequence[5].burstCount = 10;
        waveData[20].wavesequence[5].burstDelay = 2f;
        waveData[20].wavesequence[5].movePattern = 24;
        waveData[20].wavesequence[5].timeToFinish = 3f;
        waveData[20].wavesequence[5].spawnRate = 0.2f;

        waveData[20].wavesequence[6].enemyList = new int[]{ 5 };
        waveData[20].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[6].enemyCount = 30;
        waveData[20].wavesequence[6].burstCount = 10;
        waveData[20].wavesequence[6].burstDelay = 2f;
        waveData[20].wavesequence[6].movePattern = 24;
        waveData[20].wavesequence[6].mirrorPattern = true;
        waveData[20].wavesequence[6].timeToFinish = 3f;
        waveData[20].wavesequence[6].spawnRate = 0.2f;

        waveData[20].wavesequence[7].enemyList = new int[]{ 9 };
        waveData[20].wavesequence[7].enemyChances = new int[]{ 1 };
        // Twenty-one enemies in bursts of 7 is three bursts' worth. The pair starts at -10 and 10,
        // and the second is mirrored.
        waveData[20].wavesequence[7].enemyCount = 21;
        waveData[20].wavesequence[7].burstCount = 7;
        waveData[20].wavesequence[7].burstDelay = 1f;
        waveData[20].wavesequence[7].movePattern = 23;
        waveData[20].wavesequence[7].timeToFinish = 2.5f;
        waveData[20].wavesequence[7].spawnRate = 0.2f;
        waveData[20].wavesequence[7].startingOffset = new Vector3(-10f, 0, 0);

        waveData[20].wavesequence[8].enemyList = new int[]{ 9 };
        waveData[20].wavesequence[8].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[8].enemyCount = 21;
        waveData[20].wavesequence[8].burstCount = 7;
        waveData[20].wavesequence[8].burstDelay = 1f;
        waveData[20].wavesequence[8].movePattern = 23;
        waveData[20].wavesequence[8].mirrorPattern = true;
        waveData[20].wavesequence[8].timeToFinish = 2.5f;
        waveData[20].wavesequence[8].spawnRate = 0.2f;
        waveData[20].wavesequence[8].startingOffset = new Vector3(10f, 0, 0);

        waveData[20].wavesequence[9].enemyList = new int[]{ 6 };
        waveData[20].wavesequence[9].enemyChances = new int[]{ 1 };
        waveData[20].wavesequence[9].enemyCount = 15;
        waveData[20].wavesequence[9].movePattern = 8;
        waveData[20].wavesequence[9].timeToFinish = 2f;
        waveData[20].wavesequence[9].spawnRate = 0.25f;


        //WAVE 21
        waveData[21].randomStartTime = 0f;
        waveData[21].waveTime = 45f;
        // Thirteen kinds with chances totalling 19; kind 5 is largest at 4.
        waveData[21].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
        waveData[21].waveEnemyChances = new int[] { 1, 1, 1, 3, 4, 1, 1, 1, 1, 1, 2, 1, 1 };
        // 1.2 is the highest waveMoveSpeed in the file. Waves 22 to 24 and 26 set 0.9, and wave 25
        // sets 0.8.
        waveData[21].waveMoveSpeed = 1.2f;
        waveData[21].waveMinSpawnRate = 0.4f;
        waveData[21].waveSpawnRate = 1.5f;
        waveData[21].waveSpawnRateGrowth = -0.25f;
        waveData[21].waveBreakTime = 10f;
        waveData[21].waveHPMultiplier = 1.6f;
        waveData[21].waveHasSequence = true;
        // Like wave 11, this wave sets allowRandomInSequence to false while still giving a
        // waveEnemyList.
        waveData[21].allowRandomInSequence = false;
        waveData[21].sequenceCount = 6;

        for (int i = 0; i < waveData[21].sequenceCount; i++) {
            waveData[21].wavesequence.Add(new SequenceDef());
        }
        // Six times: 1, then every 5 from 5 to 25.
        waveData[21].waveSequenceTimes = new float[] { 1f, 5f, 10f, 15f, 20f, 25f };

        waveData[21].wavesequence[0].enemyList = new int[]{ 1 };
        waveData[21].wavesequence[0].enemyChances = new int[]{ 1 };
        // Sequences step through kinds 1 to 6 in order, each a -1 sequence with burstDelay 5.
        // Counts fall as the kind rises (180, 150, 125, 100, 80, 45), as do bursts (30, 30, 25,
        // 20, 20, 15). That is 6, 5, 5, 5, 4 and 3 bursts' worth.
        waveData[21].wavesequence[0].enemyCount = 180;
        waveData[21].wavesequence[0].burstCount = 30;
        waveData[21].wavesequence[0].movePattern = -1;
        waveData[21].wavesequence[0].timeToFinish = 2f;
        waveData[21].wavesequence[0].spawnRate = 0.05f;
        waveData[21].wavesequence[0].burstDelay = 5f;

        waveData[21].wavesequence[1].enemyList = new int[]{ 2 };
        waveData[21].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[21].wavesequence[1].enemyCount = 150;
        waveData[21].wavesequence[1].burstCount = 30;
        waveData[21].wavesequence[1].movePattern = -1;
        waveData[21].wavesequence[1].timeToFinish = 2.5f;
        waveData[21].wavesequence[1].spawnRate = 0.05f;
        waveData[21].wavesequence[1].burstDelay = 5f;

        waveData[21].wavesequence[2].enemyList = new int[]{ 3 };
        waveData[21].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[21].wavesequence[2].enemyCount = 125;
        waveData[21].wavesequence[2].burstCount = 25;
        waveData[21].wavesequence[2].movePattern = -1;
        waveData[21].wavesequence[2].timeToFinish = 3f;
        waveData[21].wavesequence[2].spawnRate = 0.1f;
        waveData[21].wavesequence[2].burstDelay = 5f;

        waveData[21].wavesequence[3].enemyList = new int[]{ 4 };
        waveData[21].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[21].wavesequence[3].enemyCount = 100;
        waveData[21].wavesequence[3].burstCount = 20;
        waveData[21].wavesequence[3].movePattern = -1;
        waveData[21].wavesequence[3].timeToFinish = 3f;
        waveData[21].wavesequence[3].spawnRate = 0.1f;
        waveData[21].wavesequence[3].burstDelay = 5f;

        waveData[21].wavesequence[4].enemyList = new int[]{ 5 };
        waveData[21].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[21].wavesequence[4].enemyCount = 80;
        waveData[21].wavesequence[4].burstCount = 20;
        waveData[21].wavesequence[4].movePattern = -1;
        waveData[21].wavesequence[4].timeToFinish = 3f;
        waveData[21].wavesequence[4].spawnRate = 0.1f;
        waveData[21].wavesequence[4].burstDelay = 5f;

        waveData[21].wavesequence[5].enemyList = new int[]{ 6 };
        waveData[21].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[21].wavesequence[5].enemyCount = 45;
        waveData[21].wavesequence[5].burstCount = 15;
        waveData[21].wavesequence[5].movePattern = -1;
        waveData[21].wavesequence[5].timeToFinish = 3.5f;
        waveData[21].wavesequence[5].spawnRate = 0.1f;
        waveData[21].wavesequence[5].burstDelay = 5f;

        //WAVE 22
        waveData[22].randomStartTime = 0f;
        waveData[22].waveTime = 45f;
        // Wave list {11, 12, 13} at chances {3, 2, 1}, repeated unchanged by sequence 2.
        waveData[22].waveEnemyList = new int[] { 11, 12, 13 };
        waveData[22].waveEnemyChances = new int[] { 3, 2, 1 };
        waveData[22].waveMoveSpeed = 0.9f;
        waveData[22].waveMinSpawnRate = 0.4f;
        waveData[22].waveSpawnRate = 1.5f;
        waveData[22].waveSpawnRateGrowth = -0.25f;
        waveData[22].waveBreakTime = 10f;
        waveData[22].waveHPMultiplier = 1.7f;
        waveData[22].waveHasSequence = true;
        waveData[22].allowRandomInSequence = true;
        waveData[22].sequenceCount = 8;

        for (int i = 0; i < waveData[22].sequenceCount; i++) {
            waveData[22].wavesequence.Add(new SequenceDef());
        }
        // Eight times for eight sequences; 24 and 25.25 carry the kind 9 pair, the second of them
        // mirrored.
        waveData[22].waveSequenceTimes = new float[] { 5f, 10f, 15f, 24f, 25.25f, 30f, 34f, 36f };

        waveData[22].wavesequence[0].enemyList = new int[]{ 8 };
        waveData[22].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[0].enemyCount = 20;
        waveData[22].wavesequence[0].burstCount = 5;
        waveData[22].wavesequence[0].movePattern = 4;
        waveData[22].wavesequence[0].timeToFinish = 1.25f;
        waveData[22].wavesequence[0].spawnRate = 0.15f;
        waveData[22].wavesequence[0].burstDelay = 2f;
        waveData[22].wavesequence[0].startingOffset = new Vector3(-40f, 0, 0);
        // Twenty enemies from -40 in steps of 3 reach -40 + 19 × 3 = 17, in bursts of 5.
        waveData[22].wavesequence[0].offsetGrowth = new Vector3(3, 0, 0);

        waveData[22].wavesequence[1].enemyList = new int[]{ 7 };
        waveData[22].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[1].enemyCount = 50;
        waveData[22].wavesequence[1].burstCount = 10;
        waveData[22].wavesequence[1].movePattern = 21;
        waveData[22].wavesequence[1].mirrorPattern = true;
        // Fifty enemies from -50 in steps of 1 reach -1, in bursts of 10. timeToFinish 0.9 is
        // among the shortest here.
        waveData[22].wavesequence[1].timeToFinish = 0.9f;
        waveData[22].wavesequence[1].spawnRate = 0.15f;
        waveData[22].wavesequence[1].burstDelay = 2f;
        waveData[22].wavesequence[1].startingOffset = new Vector3(-50f, 0, 0);
        waveData[22].wavesequence[1].offsetGrowth = new Vector3(1, 0, 0);

        waveData[22].wavesequence[2].enemyList = new int[]{ 11, 12, 13 };
        waveData[22].wavesequence[2].enemyChances = new int[]{ 3, 2, 1 };
        waveData[22].wavesequence[2].enemyCount = 100;
        waveData[22].wavesequence[2].burstCount = 25;
        waveData[22].wavesequence[2].movePattern = -1;
        waveData[22].wavesequence[2].timeToFinish = 2f;
        waveData[22].wavesequence[2].spawnRate = 0.05f;
        waveData[22].wavesequence[2].burstDelay = 2f;

        waveData[22].wavesequence[3].enemyList = new int[]{ 9 };
        waveData[22].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[3].enemyCount = 20;
        waveData[22].wavesequence[3].burstCount = 5;
        waveData[22].wavesequence[3].movePattern = 17;
        waveData[22].wavesequence[3].timeToFinish = 2f;
        waveData[22].wavesequence[3].spawnRate = 0.5f;
        waveData[22].wavesequence[3].burstDelay = 3f;

        waveData[22].wavesequence[4].enemyList = new int[]{ 9 };
        waveData[22].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[4].enemyCount = 20;
        waveData[22].wavesequence[4].burstCount = 5;
        waveData[22].wavesequence[4].movePattern = 17;
        waveData[22].wavesequence[4].mirrorPattern = true;
        waveData[22].wavesequence[4].timeToFinish = 2f;
        waveData[22].wavesequence[4].spawnRate = 0.5f;
        waveData[22].wavesequence[4].burstDelay = 3f;

        waveData[22].wavesequence[5].enemyList = new int[]{ 13 };
        waveData[22].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[5].enemyCount = 30;
        waveData[22].wavesequence[5].movePattern = -1;
        waveData[22].wavesequence[5].timeToFinish = 2f;
        // Thirty kind 13 at spawnRate 0.02, the second smallest non-zero rate in the file, with no
        // bursts.
        waveData[22].wavesequence[5].spawnRate = 0.02f;

        waveData[22].wavesequence[6].enemyList = new int[]{ 7 };
        waveData[22].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[6].enemyCount = 10;
        waveData[22].wavesequence[6].movePattern = 11;
        waveData[22].wavesequence[6].timeToFinish = 0.75f;
        waveData[22].wavesequence[6].spawnRate = 0.2f;
        waveData[22].wavesequence[6].startingOffset = new Vector3(-40f, 0, 0);
        // Sequences 6 and 7 are identical field for field and start at 34 and 36. Ten enemies from
        // -40 in steps of 8 reach 32.
        waveData[22].wavesequence[6].offsetGrowth = new Vector3(8, 0, 0);

        waveData[22].wavesequence[7].enemyList = new int[]{ 7 };
        waveData[22].wavesequence[7].enemyChances = new int[]{ 1 };
        waveData[22].wavesequence[7].enemyCount = 10;
        waveData[22].wavesequence[7].movePattern = 11;
        waveData[22].wavesequence[7].timeToFinish = 0.75f;
        waveData[22].wavesequence[7].spawnRate = 0.2f;
        waveData[22].wavesequence[7].startingOffset = new Vector3(-40f, 0, 0);
        waveData[22].wavesequence[7].offsetGrowth = new Vector3(8, 0, 0);


        //WAVE 23
        waveData[23].randomStartTime = 11f;
        waveData[23].waveTime = 45f;
        // Kind 16 enters a wave-level list here with 1 of 17 total chance. Kinds 14 and 15 appear
        // nowhere in the file.
        waveData[23].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 16 };
        waveData[23].waveEnemyChances = new int[] { 1, 2, 3, 4, 5, 1, 1 };
        waveData[23].waveMoveSpeed = 0.9f;
        waveData[23].waveMinSpawnRate = 0.4f;
        waveData[23].waveSpawnRate = 1.5f;
        waveData[23].waveSpawnRateGrowth = -0.25f;
        waveData[23].waveBreakTime = 10f;
        waveData[23].waveHPMultiplier = 1.7f;
        waveData[23].waveHasSequence = true;
        waveData[23].allowRandomInSequence = true;
        waveData[23].sequenceCount = 5;

        for (int i = 0; i < waveData[23].sequenceCount; i++) {
            waveData[23].wavesequence.Add(new SequenceDef());
        }
        // Five times for five sequences, all of kind 16.
        waveData[23].waveSequenceTimes = new float[] { 1f, 7f, 14f, 23f, 33f };

        waveData[23].wavesequence[0].enemyList = new int[]{ 16 };
        waveData[23].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[23].wavesequence[0].enemyCount = 9;
        waveData[23].wavesequence[0].movePattern = -1;
        waveData[23].wavesequence[0].timeToFinish = 4f;
        waveData[23].wavesequence[0].spawnRate = 1.5f;
        // Nine enemies in bursts of 3 is three bursts' worth, with burstDelay 3.
        waveData[23].wavesequence[0].burstCount = 3;
        waveData[23].wavesequence[0].burstDelay = 3f;

        waveData[23].wavesequence[1].enemyList = new int[]{ 16 };
        waveData[23].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[23].wavesequence[1].enemyCount = 10;
        waveData[23].wavesequence[1].movePattern = 4;
        waveData[23].wavesequence[1].timeToFinish = 3f;
        waveData[23].wavesequence[1].spawnRate = 2f;
        waveData[23].wavesequence[1].startingOffset = new Vector3(-40f, 0, 0);
        waveData[23].wavesequence[1].offsetGrowth = new Vector3(8, 0, 0);

        waveData[23].wavesequence[2].enemyList = new int[]{ 16 };
        waveData[23].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[23].wavesequence[2].enemyCount = 10;
        waveData[23].wavesequence[2].movePattern = 21;
        waveData[23].wavesequence[2].timeToFinish = 2.5f;
        waveData[23].wavesequence[2].spawnRate = 2f;
        // No startingOffset is written. Ten enemies at growth 1.5 span 9 × 1.5 = 13.5 from their
        // start.
        waveData[23].wavesequence[2].offsetGrowth = new Vector3(1.5f, 0, 0);

        waveData[23].wavesequence[3].enemyList = new int[]{ 16 };
        waveData[23].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[23].wavesequence[3].enemyCount = 6;
        waveData[23].wavesequence[3].movePattern = 11;
        waveData[23].wavesequence[3].timeToFinish = 2.5f;
        waveData[23].wavesequence[3].spawnRate = 1f;
        // Six enemies from -40 in steps of 12.5 reach -40 + 5 × 12.5 = 22.5. The mirrored twin
        // from 40 with -12.5 reaches -22.5.
        waveData[23].wavesequence[3].startingOffset = new Vector3(-40f, 0, 0);
        waveData[23].wavesequence[3].offsetGrowth = new Vector3(12.5f, 0, 0);

        waveData[23].wavesequence[4].enemyList = new int[]{ 16 };
        waveData[23].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[23].wavesequence[4].enemyCount = 6;
        waveData[23].wavesequence[4].movePattern = 11;
        waveData[23].wavesequence[4].mirrorPattern = true;
        waveData[23].wavesequence[4].timeToFinish = 2.5f;
        waveData[23].wavesequence[4].spawnRate = 1f;
        waveData[23].wavesequence[4].startingOffset = new Vector3(40f, 0, 0);
        waveData[23].wavesequence[4].offsetGrowth = new Vector3(-12.5f, 0, 0);


        //WAVE 24
        waveData[24].randomStartTime = 20f;
        waveData[24].waveTime = 45f;
        // Fourteen kinds with chances totalling 20. Wave 26 lists the same kinds with different
        // chances.
        waveData[24].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 16 };
        waveData[24].waveEnemyChances = new int[] { 1, 1, 1, 3, 4, 1, 1, 1, 1, 1, 2, 1, 1, 1 };
        waveData[24].waveMoveSpeed = 0.9f;
        waveData[24].waveMinSpawnRate = 0.4f;
        waveData[24].waveSpawnRate = 1.5f;
        waveData[24].waveSpawnRateGrowth = -0.25f;
        waveData[24].waveBreakTime = 10f;
        waveData[24].waveHPMultiplier = 1.8f;
        waveData[24].waveHasSequence = true;
        waveData[24].allowRandomInSequence = true;
        waveData[24].sequenceCount = 10; 

        for (int i = 0; i < waveData[24].sequenceCount; i++) {
            waveData[24].wavesequence.Add(new SequenceDef());
        }
        // Ten times; sequences 1 to 4 start every 0.5 from 8 to 9.5.
        waveData[24].waveSequenceTimes = new float[] { 1f, 8f, 8.5f, 9f, 9.5f, 11f, 13f, 17f, 24f, 30f };

        waveData[24].wavesequence[0].enemyList = new int[]{ 7 };
        waveData[24].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[0].enemyCount = 50;
        waveData[24].wavesequence[0].burstCount = 25;
        waveData[24].wavesequence[0].movePattern = -1;
        waveData[24].wavesequence[0].timeToFinish = 3f;
        // spawnRate 0.01 is the smallest non-zero value in the file. Fifty enemies in bursts of 25
        // is two bursts' worth.
        waveData[24].wavesequence[0].spawnRate = 0.01f;
        waveData[24].wavesequence[0].burstDelay = 4f;

        waveData[24].wavesequence[1].enemyList = new int[]{ 7 };
        waveData[24].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[1].enemyCount = 10;
        waveData[24].wavesequence[1].movePattern = 11;
        waveData[24].wavesequence[1].timeToFinish = 4f;
        waveData[24].wavesequence[1].spawnRate = 0f;
        waveData[24].wavesequence[1].startingOffset = new Vector3(-40f, 0, 0);
        // Sequences 1 to 6 use spawnRate 0 and a z growth of -0.5. Ten enemies from -40 in steps
        // of 7.5 reach 27.5 with z at -4.5; twelve from -45 reach 37.5.
        waveData[24].wavesequence[1].offsetGrowth = new Vector3(7.5f, 0, -0.5f);

        waveData[24].wavesequence[2].enemyList = new int[]{ 7 };
        waveData[24].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[2].enemyCount = 12;
        waveData[24].wavesequence[2].movePattern = 11;
        waveData[24].wavesequence[2].timeToFinish = 4f;
        waveData[24].wavesequence[2].spawnRate = 0f;
        waveData[24].wavesequence[2].startingOffset = new Vector3(-45f, 0, 0);
        waveData[24].wavesequence[2].offsetGrowth = new Vector3(7.5f, 0, -0.5f);

        waveData[24].wavesequence[3].enemyList = new int[]{ 8 };
        waveData[24].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[3].enemyCount = 10;
        waveData[24].wavesequence[3].movePattern = 11;
        waveData[24].wavesequence[3].timeToFinish = 4f;
        waveData[24].wavesequence[3].spawnRate = 0f;
        waveData[24].wavesequence[3].startingOffset = new Vector3(-40f, 0, 0);
        waveData[24].wavesequence[3].offsetGrowth = new Vector3(9, 0, -0.5f);

        waveData[24].wavesequence[4].enemyList = new int[]{ 8 };
        waveData[24].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[4].enemyCount = 10;
        waveData[24].wavesequence[4].movePattern = 11;
        waveData[24].wavesequence[4].timeToFinish = 4f;
        waveData[24].wavesequence[4].spawnRate = 0f;
        waveData[24].wavesequence[4].startingOffset = new Vector3(-40f, 0, 0);
        waveData[24].wavesequence[4].offsetGrowth = new Vector3(9, 0, -0.5f);

        waveData[24].wavesequence[5].enemyList = new int[]{ 9 };
        waveData[24].wavesequence[5].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[5].enemyCount = 8;
        waveData[24].wavesequence[5].movePattern = 11;
        waveData[24].wavesequence[5].timeToFinish = 5f;
        waveData[24].wavesequence[5].spawnRate = 0f;
        waveData[24].wavesequence[5].startingOffset = new Vector3(-35f, 0, 0);
        waveData[24].wavesequence[5].offsetGrowth = new Vector3(11.5f, 0, -0.5f);

        waveData[24].wavesequence[6].enemyList = new int[]{ 10 };
        waveData[24].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[6].enemyCount = 6;
        waveData[24].wavesequence[6].movePattern = 11;
        waveData[24].wavesequence[6].timeToFinish = 6f;
        waveData[24].wavesequence[6].spawnRate = 0f;
        waveData[24].wavesequence[6].startingOffset = new Vector3(-35f, 0, 0);
        waveData[24].wavesequence[6].offsetGrowth = new Vector3(15, 0, -0.5f);

        waveData[24].wavesequence[7].enemyList = new int[]{ 7, 8, 9 };
        waveData[24].wavesequence[7].enemyChances = new int[]{ 3, 2, 1 };
        waveData[24].wavesequence[7].enemyCount = 100;
        waveData[24].wavesequence[7].burstCount = 25;
        waveData[24].wavesequence[7].movePattern = -1;
        waveData[24].wavesequence[7].timeToFinish = 3f;
        waveData[24].wavesequence[7].spawnRate = 0.01f;
        waveData[24].wavesequence[7].burstDelay = 4f;

        waveData[24].wavesequence[8].enemyList = new int[]{ 7, 8, 9 };
        waveData[24].wavesequence[8].enemyChances = new int[]{ 3, 2, 1 };
        waveData[24].wavesequence[8].enemyCount = 50;
        waveData[24].wavesequence[8].movePattern = 9;
        waveData[24].wavesequence[8].timeToFinish = 3f;
        waveData[24].wavesequence[8].spawnRate = 0.2f;

        waveData[24].wavesequence[9].enemyList = new int[]{ 10 };
        waveData[24].wavesequence[9].enemyChances = new int[]{ 1 };
        waveData[24].wavesequence[9].enemyCount = 6;
        // The last sequence, at 30, is six kind 10 on movePattern 25 with spawnRate 1.
        waveData[24].wavesequence[9].movePattern = 25;
        waveData[24].wavesequence[9].timeToFinish = 2f;
        waveData[24].wavesequence[9].spawnRate = 1f;


        //WAVE 25
        waveData[25].waveTime = 45f;
        // Wave 25 is the last challenge wave. Its waveHPMultiplier of 1.8 matches wave 24's.
        waveData[25].isChallengeWave = true;
        waveData[25].waveOverrideAllowShatter = false;
        waveData[25].waveMoveSpeed = 0.8f;
        waveData[25].waveHasSequence = true;
        waveData[25].waveHPMultiplier = 1.8f;
        waveData[25].allowRandomInSequence = false;
        waveData[25].sequenceCount = 9;
        waveData[25].waveOverrideAllowShooting = false;

        for (int i = 0; i < waveData[25].sequenceCount; i++) {
            waveData[25].wavesequence.Add(new SequenceDef());
        }
        // 4/4, 10/10 and 37/37 each group a sequence with its mirrored twin (sequences 0 and 1, 2
        // and 3, 7 and 8). The times 19, 28 and 33 are single runs.
        waveData[25].waveSequenceTimes = new float[] { 4f, 4f, 10f, 10f, 19f, 28f, 33f, 37f, 37f };

        waveData[25].wavesequence[0].enemyList = new int[]{ 4 };
        waveData[25].wavesequence[0].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[0].enemyCount = 25;
        waveData[25].wavesequence[0].movePattern = 22;
        waveData[25].wavesequence[0].timeToFinish = 2f;
        waveData[25].wavesequence[0].spawnRate = 0.15f;
        waveData[25].wavesequence[0].startingOffset = new Vector3(-10f, 0, 0);

        waveData[25].wavesequence[1].enemyList = new int[]{ 4 };
        waveData[25].wavesequence[1].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[1].enemyCount = 25;
        waveData[25].wavesequence[1].movePattern = 22;
        waveData[25].wavesequence[1].mirrorPattern = true;
        waveData[25].wavesequence[1].timeToFinish = 2f;
        waveData[25].wavesequence[1].spawnRate = 0.15f;
        waveData[25].wavesequence[1].startingOffset = new Vector3(10f, 0, 0);

        waveData[25].wavesequence[2].enemyList = new int[]{ 13 };
        waveData[25].wavesequence[2].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[2].enemyCount = 25;
        waveData[25].wavesequence[2].movePattern = 20;
        waveData[25].wavesequence[2].timeToFinish = 2f;
        waveData[25].wavesequence[2].spawnRate = 0.25f;

        waveData[25].wavesequence[3].enemyList = new int[]{ 13 };
        waveData[25].wavesequence[3].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[3].enemyCount = 25;
        waveData[25].wavesequence[3].movePattern = 20;
        waveData[25].wavesequence[3].mirrorPattern = true;
        waveData[25].wavesequence[3].timeToFinish = 2f;
        waveData[25].wavesequence[3].spawnRate = 0.25f;

        waveData[25].wavesequence[4].enemyList = new int[]{ 16 };
        waveData[25].wavesequence[4].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[4].enemyCount = 25;
        // movePattern 18 is used only here. timeToFinish 7 is the largest in this wave.
        waveData[25].wavesequence[4].movePattern = 18;
        waveData[25].wavesequence[4].timeToFinish = 7f;
        waveData[25].wavesequence[4].spawnRate = 0.25f;

        waveData[25].wavesequence[5].enemyList = new int[]{ 6 };
        waveData[25].wavesequence[5].enemyChances = new int[]{ 1 };
        // Fifteen kind 6 on movePattern 24.
        waveData[25].wavesequence[5].enemyCount = 15;
        waveData[25].wavesequence[5].movePattern = 24;
        waveData[25].wavesequence[5].timeToFinish = 4.5f;
        waveData[25].wavesequence[5].spawnRate = 0.25f;

        waveData[25].wavesequence[6].enemyList = new int[]{ 16 };
        waveData[25].wavesequence[6].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[6].enemyCount = 15;
        waveData[25].wavesequence[6].movePattern = 0;
        waveData[25].wavesequence[6].timeToFinish = 3f;
        waveData[25].wavesequence[6].spawnRate = 0.25f;

        waveData[25].wavesequence[7].enemyList = new int[]{ 16 };
        waveData[25].wavesequence[7].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[7].enemyCount = 15;
        waveData[25].wavesequence[7].movePattern = 6;
        waveData[25].wavesequence[7].timeToFinish = 3f;
        waveData[25].wavesequence[7].spawnRate = 0.15f;

        waveData[25].wavesequence[8].enemyList = new int[]{ 16 };
        waveData[25].wavesequence[8].enemyChances = new int[]{ 1 };
        waveData[25].wavesequence[8].enemyCount = 15;
        waveData[25].wavesequence[8].movePattern = 6;
        waveData[25].wavesequence[8].mirrorPattern = true;
        waveData[25].wavesequence[8].timeToFinish = 3f;
        waveData[25].wavesequence[8].spawnRate = 0.15f;


        //WAVE 26
        waveData[26].waveDialogCount = 1;
        // The only dialog is entry 5 at time 1.
        waveData[26].waveDialogTimes = new float[] { 1f };
        waveData[26].waveDialog = new DialogDef[] {
            BattleManager.battleManager.dialogData.dialogData[5]
        };
        waveData[26].randomStartTime = 0f;
        // 60 is the longest waveTime in the file. The block sets no waveHasSequence or
        // sequenceCount and appends no SequenceDef entries, so these fields keep WaveDef's initial
        // values.
        waveData[26].waveTime = 60f;
        waveData[26].waveEnemyList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 16 };
        // Chances total 67. Kind 4 holds the largest share, 12, and kind 16 the smallest, 1.
        waveData[26].waveEnemyChances = new int[] { 4, 4, 4, 12, 8, 4, 4, 4, 4, 2, 8, 4, 4, 1 };
        waveData[26].waveMoveSpeed = 0.9f;
        // 0.2 is the lowest waveMinSpawnRate here. The gap from 1.5 is 1.3, which is 5.2 steps of
        // the -0.25 growth.
        waveData[26].waveMinSpawnRate = 0.2f;
        waveData[26].waveSpawnRate = 1.5f;
        waveData[26].waveSpawnRateGrowth = -0.25f;
        // waveBreakTime 5 is half the 10 used by every other wave that sets it. The
        // waveHPMultiplier of 2 that follows is the highest in the file.
        waveData[26].waveBreakTime = 5f;
        waveData[26].waveHPMultiplier = 2f;
    }
}
