/*
 * Sets up the main menu: Start loads player settings, fills the score and version labels, shows
 * the hardcore toggle and its popup once unlocked, and hides high scores on web. The panel starts
 * invisible unless GameSetup.preLoaded is set; otherwise FadeIn fades it in and hides the loading
 * symbol.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour
{
	public UILabel labelVersion;
	public UILabel labelHighScore;
	private UIPanel mainMenu;
	private GameObject hardcoreMode;
	private GameObject buttonHighScores;
	
	public GameObject loadingSymbol;
	
	void Start()
	{
		mainMenu = GetComponent<UIPanel>();
		hardcoreMode = transform.FindChild("toggleHardcore").gameObject;
		buttonHighScores = transform.FindChild("buttonHighScores").gameObject;
		
		PlayerSettings.InitKeys();
		labelHighScore.text = "HI-SCORE: " + PlayerSettings.highScore.ToString();
		
		//set version number
		labelVersion.text = cConstants.version;
		
		mainMenu.alpha = 0;
		
		if (GameSetup.preLoaded) 
		{
			mainMenu.alpha = 1;
		
			//Hide Loading Symbol
			loadingSymbol.gameObject.SetActive(false);
		}

		if (PlayerSettings.unlockedHardcore)
		{
			hardcoreMode.SetActive(true);
		}
		else
		{
			hardcoreMode.SetActive(false);
		}
		
		//Show dialog popup for newly unlocked feature
		if (PlayerSettings.unlockedHardcore == true && PlayerSettings.hardcoreDialogCount == 1)
		{
			PopupManager.popupManager.SetActivePopup(PopupManager.Popups.HardcoreUnlocked,false,false,string.Empty);
			PlayerSettings.SetKey(PlayerSettings.PlayerKey.hardcoreDialogCount, 1);
		}
		
		//Check for platform and disable social media buttons
		if (cConstants.platform == cConstants.Platform.web)
		{
			buttonHighScores.SetActive(false);
		}
	}
	
	public void FadeIn()
	{
		StartCoroutine(FadeEffect(.5f));
	}

	IEnumerator FadeEffect(float time)
	{
		float t = 0;
		
		while (t < 1)
		{
			mainMenu.alpha = t;
            // t advances by this frame's share of the fade time, so with time 0.5 a frame at 60
            // fps adds about 0.033 and the fade takes about 30 frames.
            t += Time.deltaTime / time;
            yield return null;
        }
		
		Debug.Log("Finished fading in");
		
		// The loop exits before assigning a value of 1 or more, so full opacity is set here.
		mainMenu.alpha = 1;
		
		//Hide Loading Symbol
		loadingSymbol.gameObject.SetActive(false);
	}
}
