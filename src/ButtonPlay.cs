/*
 * Starts a battle from the menu. On the free platform, every third play shows the premium callout
 * instead of loading and resets the play counter to 1. In every other case LoadGame runs, either
 * releasing the battle scene that GameSetup holds or loading it directly.
 */
using UnityEngine;

public class ButtonPlay : MonoBehaviour 
{
	UIWidget spriteOver;
	GameSetup gameSetup;
	
	void Awake ()
	{
		spriteOver = this.transform.FindChild ("spriteOver").GetComponent<UIWidget>();
	}
	
	void Start()
	{
		gameSetup = GameObject.Find("GameSetup").GetComponent<GameSetup>();
	}

    void OnHover (bool isOver)
	{
		if (spriteOver)
		{
			if (isOver)
            {
                spriteOver.alpha = 1;
            }
			else
            {
                spriteOver.alpha = 0;
			}
		}
	}
	
	void OnClick()
	{
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);

        if (cConstants.platform == cConstants.Platform.free)
        {
            // Example: timesPlayed 6 shows the callout and stores 1, while 5 or 4 falls through to
            // LoadGame; the > 0 test matters because 0 % 3 is 0.
            if (PlayerSettings.timesPlayed % 3 == 0 && PlayerSettings.timesPlayed > 0)
            {
                PlayerSettings.SetKey(PlayerSettings.PlayerKey.timesPlayed, 1);
                PopupManager.popupManager.SetActivePopup(PopupManager.Popups.PremiumCallout);
            }
            else if (PlayerSettings.timesPlayed % 5 == 0 && PlayerSettings.timesPlayed > 0)
            {
                LoadGame();
            }
            else
            {
                LoadGame();
            }
        }
        else
        {
            LoadGame();
        }
	}

    void LoadGame()
    {
        // If GameSetup's async load is still held back, allowing activation lets it finish; once
        // activation is already allowed, sceneBattle is loaded by name instead.
        if (!gameSetup.levelBattle.allowSceneActivation)
        {
            gameSetup.levelBattle.allowSceneActivation = true;
        }
        else
        {
            Application.LoadLevel("sceneBattle");
        }
    }
}
