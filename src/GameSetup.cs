/*
 * Starts the main menu. It shows the cursor, caps the frame rate at 60, initializes input keys,
 * begins social-platform sign-in and starts loading the battle scene in the background without
 * activating it. When the load progress reaches 0.9, it sets the static preLoaded flag and fades
 * in the main menu; the scene stays held until activation is allowed.
 */
using UnityEngine;
using System.Collections;

public class GameSetup : MonoBehaviour
{
	public static bool preLoaded = false;
	
	public AsyncOperation levelBattle;

	private void Awake()
	{
		Screen.showCursor = true;
		Application.targetFrameRate = 60;
	}
	
	private void Start()
	{
		PlayerSettings.InitKeys();
		
		Social.localUser.Authenticate(ProcessAuthentication);
		
		SetCameraAspectRatio.Init();
		
		StartCoroutine(PreLoad ());
	}
	
	private IEnumerator PreLoad()
	{
		//Only do this once
		if (levelBattle == null)
		{
			levelBattle = Application.LoadLevelAsync("sceneBattle");
			// With activation turned off, progress stops at 0.9 and isDone stays false. The loop
			// must therefore break on that threshold instead of waiting for isDone.
			levelBattle.allowSceneActivation = false;
			
			float _loadProgress = levelBattle.progress;
			
			while (!levelBattle.isDone)
			{
				_loadProgress = levelBattle.progress;
				
				//they changed their lazy load progress from 0.75 to 0.90
				if (_loadProgress >= 0.9f)
				{
					preLoaded = true;
					
					GameObject.Find("MainMenu").GetComponent<MainMenu>().FadeIn();
					
					break;
				}
				
				yield return null;
			}
		}
		else
		{
			Debug.Log ("Level already loaded");
		}
	}
	
	private void ProcessAuthentication(bool success)
	{
		if (success)
		{
			Debug.Log ("Authenticated, checking achievements");
			
			// Request loaded achievements, and register a callback for processing them
			UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
				
			// The loaded achievements are only counted and logged below.
			Social.LoadAchievements (ProcessLoadedAchievements);
		}
		else
		{
			Debug.Log ("Failed to authenticate");
		}
	}
	
	private void ProcessLoadedAchievements(UnityEngine.SocialPlatforms.IAchievement[] achievements)
	{
		if (achievements.Length == 0)
		{
			Debug.Log ("Error: No Achievements found");
		}
		else
		{
			Debug.Log ("Got " + achievements.Length + " achievements");
		}
	}
}
