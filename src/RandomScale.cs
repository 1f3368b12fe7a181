using UnityEngine;

public class RandomScale : MonoBehaviour 
{	
	public Vector3 minScale;
	public Vector3 maxScale;

	void Awake()
	{
		// Each axis is picked on its own, so the scale is not kept uniform.
		float x = Random.Range( minScale.x, maxScale.x );
		float y = Random.Range( minScale.y, maxScale.y );
		float z = Random.Range( minScale.z, maxScale.z );
		
		gameObject.transform.localScale = new Vector3( x, y, z );
	}
}
