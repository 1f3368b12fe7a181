/*
 * Removes its own GameObject destroyTime seconds after Start runs.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
	public float destroyTime = 1.0f;

	void Start () 
	{
		Destroy( gameObject, destroyTime );
	}
}
