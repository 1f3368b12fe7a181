/*
 * Serves as the battle scene's hub. Awake registers a static instance, finds the player, turret,
 * auxiliary turret manager, cameras and spawn aligner by name, takes the sibling manager
 * components, and builds the data tables that other scripts read through that instance. Start then
 * applies the saved graphics quality, screen flip and hardcore settings. The aligner's renderer
 * bounds define the spawn area: the x extent gives the spawn width and the z extent gives the
 * start and end lines. A coroutine helper lets callers wait until a pause ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//This is in charge of initializing/holding any essential data (namely preferences)

public class BattleManager : MonoBehaviour
{
	//Give this script a static instance
	public static BattleManager battleManager;
	
	//Do we want to display hardcore information?
	public bool isHardcoreMode;

	[HideInInspector]
	public Player player;
	[HideInInspector]
	public TurretController turretController;
	[HideInInspector]
	public EnemyManager enemyManager;
	[HideInInspector]
	public WaveSystem waveSystem;
	[HideInInspector]
	public UIManager uiManager;
	[HideInInspector]
	public ItemManager itemManager;
	[HideInInspector]
	public AuxTurretManager auxTurretManager;
	[HideInInspector]
	public AchievementManager achievementManager;
	
	private GameObject _aligner;
	private Bounds _bounds;
	
	[HideInInspector]
	public GameObject battleCamera;
	[HideInInspector]
	public GameObject uiCamera;
	[HideInInspector]
	public GameObject _labelDamage;
	[HideInInspector]
	public GameObject goPlayer;
	[HideInInspector]
	public GameObject cameraBG;
	[HideInInspector]
	public GameObject cameraBGTop;
	[HideInInspector]
	public GameObject cameraBGOptimized;
	
	public float scrollDirection = 1.0f;
	
	[HideInInspector]
	public DialogData dialogData;
	[HideInInspector]
	public WaveData 	waveData;
	[HideInInspector]
	public EnemyData enemyData;
	[HideInInspector]
	public ItemData itemData;
	[HideInInspector]
	public StatisticData statisticData;
	
	#region Setup/Cleanup
	private void Awake()
	{
		// The first instance becomes the static reference. A later one destroys its own object,
		// while the reference keeps pointing at the first.
		if (battleManager == null)
		{
			battleManager = this;
		}
		else if (battleManager != this)
		{
		   Destroy(gameObject);
		}
		
		// These lookups go by object name, so the scene must contain objects with exactly these
		// names.
		player = GameObject.Find(cConstants.PLAYER).GetComponent<Player>();
		turretController = GameObject.Find(cConstants.TURRET).GetComponent<TurretController>();
		
		//Get our manager related scripts
		enemyManager = GetComponent<EnemyManager>();
		waveSystem = GetComponent<WaveSystem>();
		uiManager = GetComponent<UIManager>();
		itemManager = GetComponent<ItemManager>();
		auxTurretManager = GameObject.Find(cConstants.AUXTURRETMANAGER).GetComponent<AuxTurretManager>();
		achievementManager = new AchievementManager();
		
		//Set up our battle scene-level variables
		_aligner = GameObject.Find(cConstants.ALIGNER);
		_labelDamage = (GameObject)Resources.Load("Prefabs/" + cConstants.DAMAGELABEL);
		// The spawn helpers below read these bounds, so the aligner needs a MeshRenderer.
		_bounds = _aligner.GetComponent<MeshRenderer>().renderer.bounds;
		goPlayer = GameObject.Find(cConstants.PLAYER);
		
		//Get the main Camera...well, that's easy
		battleCamera = GameObject.Find("cameraMain");
		uiCamera = GameObject.Find("UI Root").transform.FindChild("Camera").gameObject;
		cameraBG = GameObject.Find("cameraBG"); 
		cameraBGTop = GameObject.Find("cameraBG-Top");
		cameraBGOptimized = GameObject.Find("cameraBG-Optimized");
		
		//Load our database information
		dialogData = new DialogData();
		// Other scripts reach these tables through the static instance; for example,
		// AchievementManager reads statisticData.
		waveData = new WaveData();
		enemyData = new EnemyData();
		itemData = new ItemData();
		statisticData = new StatisticData();
		
		// SetCamera uses battleCamera, so it has to come after the camera lookup above.
		SetCamera();
		
		//Initialize the keys for deciding what actions to take
		PlayerSettings.InitKeys();
	}
	
	private void Start()
	{
		// Start runs after every Awake, so uiManager and the background cameras are already
		// assigned here.
		ModifyGraphicQuality(PlayerSettings.gfxQuality);
		uiManager.FlipScreen(PlayerSettings.flipScreen);
		isHardcoreMode = PlayerSettings.hardcoreActive;
	}
	
	public void SetCamera()
	{
		if (PlayerSettings.flipScreen)
		{
			// When the screen is flipped, the camera is rolled 180 degrees about z and
			// scrollDirection becomes -1 to match.
			scrollDirection = -1.0f;
			battleCamera.transform.rotation = Quaternion.Euler(85.0f, 0.0f, 180.0f);
		}
		else
		{
			scrollDirection = 1.0f;
			battleCamera.transform.rotation = Quaternion.Euler(85.0f, 0.0f, 0.0f);
		}
		
		battleCamera.transform.position = new Vector3(0, 95.0f, 37.0f);
		
		SetCameraAspectRatio.Init();
	}
	
	//Quality modes: 
	// 1.0 = All effects
	// 0.5 = Effects enabled
	// 0.2 = Necessary effects enabled
	public void ModifyGraphicQuality(float quality)
	{
		// These are exact float comparisons: only 1.0 and 0.5 pick the first two branches. Any
		// other value, such as 0.2 or 0.75, falls through to the optimized background.
		if (quality == 1.0f)
		{
			battleCamera.GetComponent<GlowEffect>().enabled = true;
			battleCamera.GetComponent<MotionBlur>().enabled = true;
			cameraBG.SetActive(true);
			cameraBGTop.SetActive(true);
			cameraBGOptimized.SetActive (false);
		}
		else if (quality == 0.5)
		{
			battleCamera.GetComponent<GlowEffect>().enabled = false;
			battleCamera.GetComponent<MotionBlur>().enabled = false;
			cameraBG.SetActive(true);
			cameraBGTop.SetActive(true);
			cameraBGOptimized.SetActive (false);
		}
		else
		{
			battleCamera.GetComponent<GlowEffect>().enabled = false;
			battleCamera.GetComponent<MotionBlur>().enabled = false;
			cameraBG.SetActive(false);
			cameraBGTop.SetActive(false);
			cameraBGOptimized.SetActive (true);
		}
		
		// The aspect-ratio setup is rerun after cameras are switched on or off.
		SetCameraAspectRatio.Init();
	}
	#endregion
	
	public float GetSpawnHeight()
	{
		return _aligner.transform.position.y;
	}
	
	public float[] GetSpawnWidth()
	{
		// This returns min x and max x, which EnemyManager passes straight to Random.Range as the
		// lower and upper limits.
		float[] widthArray = new float[2] { _bounds.min.x, _bounds.max.x };
		
		return widthArray;
	}
	
	public float[] GetSpawnStartEnd()
	{
		// Start is max z and end is min z. EnemyManager spawns at element 0, the far edge.
		float[] startEnd = new float[2] { _bounds.max.z, _bounds.min.z };
		
		return startEnd;
	}
	
	//Used to allow paused objects to keep their pause timer synced up
	public Coroutine SyncRoutine()
	{
		// The returned Coroutine lets a caller yield on it and resume only after the pause ends.
		return StartCoroutine(PauseRoutine());
	}
	
	public IEnumerator PauseRoutine()
	{
		// While paused, this checks once per fixed update. After the pause, it waits one more end
		// of frame before finishing.
		while (Clock.clock.isPaused)
		{
			yield return new WaitForFixedUpdate();
		}
		
		yield return new WaitForEndOfFrame();
	}
}
