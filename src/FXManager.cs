/*
 * Spawns visual effects through a persistent singleton: the first instance survives scene loads
 * and later copies destroy themselves. PlayEffect maps an effect enum value to a prefab held by
 * the shared prefab manager and instantiates it at the given position and rotation.
 */
using UnityEngine;

public class FXManager : MonoBehaviour
{
	public static FXManager fxManager;
	
	#region Setup/Cleanup
	private void Awake()
	{
		if (fxManager == null)
		{
			DontDestroyOnLoad(gameObject);
			fxManager = this;
		}
		else if (fxManager != this)
		{
		   Destroy(gameObject);
		}
	}
	#endregion Setup/Cleanup
	
	#region Effect Playing
	public enum FXList
	{
		Explosion,
		BulletHit
	}
	
	public void PlayEffect(FXList effect, Vector3 position, Quaternion rotation)
	{
		GameObject prefab;
		
		switch(effect)
		{
		case FXList.BulletHit:
			prefab = PrefabManager.prefabManager.FX_BulletHit;
			break;
		case FXList.Explosion:
			prefab = PrefabManager.prefabManager.FX_Explosion;
			break;
		default:
			// An enum value with no case creates a new empty object, which Instantiate then
			// copies.
			prefab = new GameObject();
			break;
		}
		
		Instantiate(prefab, position, rotation);
	}
	#endregion Effect Playing
}
