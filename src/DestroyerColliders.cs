/*
 * Destroys any GameObject whose collider enters this object's trigger.
 */
using UnityEngine;

public class DestroyerColliders : MonoBehaviour 
{
	void OnTriggerEnter( Collider other )
	{
		Destroy( other.gameObject );
	}
}
