/*
 * Keeps one shared game clock whose own time advances only while not paused. It scales each
 * frame's delta by separate player, enemy and neutral multipliers. PauseGame, ResumeGame and
 * TogglePause set the pause flag that Update reads.
 */
using UnityEngine;

public class Clock : MonoBehaviour {
	
	[HideInInspector] public static Clock clock;
	
	[HideInInspector] public float time;
	[HideInInspector] public float deltaTime;
	[HideInInspector] public float timeSinceLevelLoad;
	[HideInInspector] public float lastUpdateTime;
	[HideInInspector] public float masterPlayerTime;
	[HideInInspector] public float masterEnemyTime;
	[HideInInspector] public float masterNeutralTime;
	[HideInInspector] public bool isPaused;
	
	void Awake () {
		// Make one instance of Clock in game
        if (clock == null)
            clock = this;
        else if(clock != this){
       		// A second Clock destroys its whole GameObject, not just this component, so the first
       		// instance stays in clock.
       		Destroy(gameObject);    
        }
	}
	
	void Start(){
		time = 0f;
		deltaTime = 0f;
		timeSinceLevelLoad = Time.timeSinceLevelLoad;
		
        // With all multipliers at 1, each MoveTime method returns deltaTime unchanged until a
        // multiplier is changed.
        masterPlayerTime = 1f;
		masterEnemyTime = 1f;
		masterNeutralTime = 1f;
	}
	
	void Update () {
		if(!isPaused) {
			time += Time.deltaTime;
			// While paused, deltaTime is not reset, so it keeps the last unpaused frame's value.
			deltaTime = Time.deltaTime;
			lastUpdateTime = Time.time;
		}
	}
	
	public bool PauseGame () {
		return isPaused = true;
	}
	
	public bool ResumeGame () {
		return isPaused = false;
	}
	
	public bool TogglePause () {
		if(isPaused) {
			isPaused = false;
		} else if(isPaused == false) {
			isPaused = true;
		}
		return isPaused;
	}
	
	public float EnemyMoveTime () {
		// With masterEnemyTime 0.5 and a 0.02 s frame, enemies advance by 0.01 s.
		return (deltaTime * masterEnemyTime);
	}
	
	public float PlayerMoveTime () {
		return (deltaTime * masterPlayerTime);
	}
	
	public float NeutralMoveTime () {
		return (deltaTime * masterNeutralTime);
	}
}
