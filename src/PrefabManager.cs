/*
 * Loads UI label and effect prefabs from Resources once, in Awake. Other code then reaches them
 * through the shared prefabManager instance instead of loading them each time.
 */
using UnityEngine;

public class PrefabManager : MonoBehaviour 
{
	public static PrefabManager prefabManager;

	// UI
	[HideInInspector] public GameObject LBL_CriticalHit;
	[HideInInspector] public GameObject LBL_Damage;
	[HideInInspector] public GameObject LBL_Item;
	[HideInInspector] public GameObject LBL_WaveIntro;

	// Components
	[HideInInspector] public GameObject CMP_Reload;
	
	// Effects				
	[HideInInspector] public GameObject FX_BulletHit;
	[HideInInspector] public GameObject FX_Explosion;
	[HideInInspector] public GameObject FX_Smoke;

	void Awake () 
	{
		if (prefabManager == null)
		{
			prefabManager = this;
		}
		else if (prefabManager != this)
		{
			Destroy(gameObject);
		}

		// Loading still runs after a duplicate's Destroy, because Destroy takes effect later in
		// the frame. Any values set in the inspector are overwritten here.
		LBL_CriticalHit = (GameObject)Resources.Load("UI/prefabLabelCritical");
		LBL_Damage = (GameObject)Resources.Load("UI/prefabLabelCritical");
		LBL_Item = (GameObject)Resources.Load("UI/prefabLabelItem");
		LBL_WaveIntro = (GameObject)Resources.Load("UI/prefabWaveIntro");
		
		FX_BulletHit = (GameObject)Resources.Load("Prefabs/FX/effect_hit");
		FX_Explosion = (GameObject)Resources.Load("Prefabs/FX/effect_explode");
		FX_Smoke = (GameObject)Resources.Load("Prefabs/FX/effect_smoke");
	}
}
