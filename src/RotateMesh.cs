using UnityEngine;

public class RotateMesh : MonoBehaviour {

	public int rotateXSpeed;
	public int rotateYSpeed;
	public int rotateZSpeed;
	
	public int rotateXVariance;
	public int rotateYVariance;
	public int rotateZVariance;

	void Start()
	{
		// The integer Random.Range excludes its upper end, so speed falls between speed-variance
		// and speed+variance-1.
		rotateXSpeed = Random.Range( rotateXSpeed - rotateXVariance, rotateXSpeed + rotateXVariance );
		rotateYSpeed = Random.Range( rotateYSpeed - rotateYVariance, rotateYSpeed + rotateYVariance );
		rotateZSpeed = Random.Range( rotateZSpeed - rotateZVariance, rotateZSpeed + rotateZVariance );
	}

	void Update () {
		if( !Clock.clock.isPaused )
		{
			// Rotation is scaled by enemy move time, so it follows the same slowdown as enemies.
			transform.Rotate( new Vector3( rotateXSpeed * Clock.clock.EnemyMoveTime(), rotateYSpeed * Clock.clock.EnemyMoveTime(), rotateZSpeed * Clock.clock.EnemyMoveTime() ) );
		}
	}
}
