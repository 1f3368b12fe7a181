/*
 * Reads the keyboard each frame and forwards key presses to the battle singletons. It also hides
 * the system cursor and draws a texture at the mouse in its place. Update does nothing while the
 * player's health is zero or below, so no key responds after death. R and B work whenever the
 * player is alive. Every other key is a cheat that only runs when cConstants.debugMode is true.
 * OnGUI draws the cursor texture again on every GUI event, centred on the pointer.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
    public Texture2D myCursor;

    /// <summary>
    /// Keeps its value between key presses, so each press of the debug spawn key spawns the next
    /// item id.
    /// </summary>
    private int tempItemSpawn = 1;      	// temporary int to spawn items
    /// <summary>
    /// Size of the drawn cursor in GUI pixels. OnGUI subtracts half of each size, so with 64 the
    /// rectangle starts 32 pixels up and 32 pixels left of the pointer, which puts its centre on
    /// the mouse.
    /// </summary>
    private int cursorSizeX = 64;
    private int cursorSizeY = 64;

    void Start()
    {
        Screen.showCursor = false;
    }

    void Update()
    {
        // The whole input block is skipped when health is zero or below, so after death neither
        // the normal keys nor the debug keys respond.
        if (BattleManager.battleManager.player.GetHealth() > 0)
        {
            if (Input.GetKeyDown(KeyCode.R))						        // Reload
            {
                // Reload is started through StartCoroutine rather than called directly, because
                // the turret controller runs it as a coroutine.
                StartCoroutine(BattleManager.battleManager.turretController.Reload(false));
            }
			// The bomb key is ignored when the bomb count is zero; otherwise FireBomb receives the
			// fixed vector (0, 0, 30).
			if(Input.GetKeyDown(KeyCode.B) && BattleManager.battleManager.player.GetBombs() > 0)	// Bomb
			{
                BattleManager.battleManager.turretController.FireBomb(new Vector3(0, 0, 30), false);
			}
			
			if (cConstants.debugMode == true) {
                if (Input.GetKeyDown(KeyCode.Equals))
                {     
                    // Upgrade All Attributes
                    Debug.Log("Upgraded.");
                    // Each index from 0 to attributeCount-1 is cast to the Attributes enum. This
                    // raises every attribute by one level only as long as the enum values run from
                    // zero up to attributeCount-1.
                    for(int i = 0; i < cConstants.attributeCount; i++) {
                        BattleManager.battleManager.player.ModifyAttributeLevel((cConstants.Attributes)i, 1);
                    }
                    
                    // The turret controller is refreshed once, after the whole loop, rather than
                    // once per attribute.
                    BattleManager.battleManager.turretController.UpdateAttributes();
                }
                if (Input.GetKeyDown(KeyCode.Minus))
                {     
                    // Downgrade All Attributes
                    Debug.Log("Downgraded.");
                    for(int i = 0; i < cConstants.attributeCount; i++) {
                        // Same loop as the upgrade key but with -1. Any lower limit on attribute
                        // levels is left to ModifyAttributeLevel.
                        BattleManager.battleManager.player.ModifyAttributeLevel((cConstants.Attributes)i, -1);
                    }
					
					BattleManager.battleManager.turretController.UpdateAttributes();
                }
                if (Input.GetKeyDown(KeyCode.P))
                {
                    Clock.clock.TogglePause();
                    Debug.Log(Clock.clock.isPaused);
                }
                if (Input.GetKeyDown(KeyCode.G))
                {
                    BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, 1000);
                    Debug.Log("+1000 Gold");
                }
                if (Input.GetKeyDown(KeyCode.K))
                {     
                    // Takes 9999 health away. Once health is at or below zero, the health check
                    // stops all input from the next frame on.
                    BattleManager.battleManager.player.ModifyHealth(-9999);
                    Debug.Log("Killed");
                }
                if (Input.GetKeyDown(KeyCode.UpArrow))				
                {			  
                    // Reads the current wave number and sets the one after it. No range check is
                    // made here, so wave limits are left to SetWave.
                    BattleManager.battleManager.waveSystem.SetWave(BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number) + 1);
                    Debug.Log("Wave Increased");
                }
                if (Input.GetKeyDown(KeyCode.DownArrow))
                {
                    BattleManager.battleManager.waveSystem.SetWave(BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number) - 1);
                    Debug.Log("Wave Decreased");
                }
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    // All three master time values move together by 0.1 per press, so two presses
                    // starting from 1.0 give 1.2. The left arrow subtracts the same step and sets
                    // no lower limit here.
                    Clock.clock.masterEnemyTime += 0.1f;
                    Clock.clock.masterPlayerTime += 0.1f;
                    Clock.clock.masterNeutralTime += 0.1f;
                }
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    Clock.clock.masterEnemyTime -= 0.1f;
                    Clock.clock.masterPlayerTime -= 0.1f;
                    Clock.clock.masterNeutralTime -= 0.1f;
                    Debug.Log("Enemy Speed Decreased");
                }
                if (Input.GetKeyDown(KeyCode.Alpha1))
                {
                    // Cycles through item ids 1..GetTotalItems(), wrapping back to 1 after the
                    // last one; id 0 is never spawned by this key.
                    BattleManager.battleManager.itemManager.SpawnItem(tempItemSpawn);
                    tempItemSpawn++;
                    // With GetTotalItems returning 25, spawning id 25 moves the counter to 26,
                    // which resets it to 1.
                    if (tempItemSpawn > BattleManager.battleManager.itemManager.GetTotalItems())
                    {
                        tempItemSpawn = 1;
                    }
                    // The counter has already been advanced at this point, so the log shows the id
                    // that the next press will spawn.
                    Debug.Log("Item Spawned - " + tempItemSpawn);
                }
                if (Input.GetKeyDown(KeyCode.Alpha4))							
                {     
                    BattleManager.battleManager.player.CheatImmune();
                    Debug.Log("You are Immune!");
                }
                if (Input.GetKeyDown(KeyCode.Alpha2))
                {
                    // Refills bombs by passing maxBombs, together with the flag true, to
                    // ModifyBombs.
                    BattleManager.battleManager.player.ModifyBombs(BattleManager.battleManager.player.maxBombs, true);
                    Debug.Log("Bombs reloaded!");
                }
                if (Input.GetKeyDown(KeyCode.Alpha0))
                {
                    // Raises only these two attributes, then refreshes the turret the same way the
                    // other attribute keys do.
                    BattleManager.battleManager.player.ModifyAttributeLevel(cConstants.Attributes.Pierce, 1);
                    BattleManager.battleManager.player.ModifyAttributeLevel(cConstants.Attributes.Autofire, 1);
                    BattleManager.battleManager.turretController.UpdateAttributes();
                    Debug.Log("You have boolean abilities!");
                }
                if (Input.GetKeyDown(KeyCode.Z))
                {
                    // Opens the first dialog entry, so dialogData must hold at least one entry.
                    BattleManager.battleManager.uiManager.CreateDialog(BattleManager.battleManager.dialogData.dialogData[0]);
                }
                if (Input.GetKeyDown(KeyCode.X))
                {
                    BattleManager.battleManager.waveSystem.PauseWave();
                }
                if (Input.GetKeyDown(KeyCode.C))
                {
                    BattleManager.battleManager.waveSystem.ResumeWave();
                }
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Shop);
                    // The tag lookup runs after the shop popup has been opened. If no object is
                    // tagged UIShop, FindGameObjectWithTag returns null and the GetComponent call
                    // throws.
                    GameObject.FindGameObjectWithTag("UIShop").GetComponent<UpgradeShop>().storeIndex = 2;
                }
                if (Input.GetKeyDown(KeyCode.S))
                {
                    PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Statistics);
                }
            }
        }
    }
    void OnGUI()
    {
        Screen.showCursor = false;
        // Event.current.mousePosition is already in GUI coordinates with the origin at the top
        // left, so the rectangle needs no flip. showCursor is set again here on each GUI event as
        // well as in Start.
        GUI.DrawTexture(new Rect(Event.current.mousePosition.x - (cursorSizeX / 2), Event.current.mousePosition.y - (cursorSizeY / 2), cursorSizeX, cursorSizeY), myCursor);
    }
}
