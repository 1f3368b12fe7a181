/*
 * Drives the battle heads-up display. Awake finds the labels, sprites and buttons by scene object
 * name, and the public Update methods then copy the player's score, gold, ammo, bombs, health and
 * wave progress out of BattleManager into those widgets. Dialogs are held as a queue of
 * instantiated prefabs, with their definitions in a parallel list; creating one pauses the Clock
 * and raises a click shield, and only the front dialog is active. CloseDialog pops the front
 * dialog, follows a nextDialog chain through CreateDialog, and resumes play once nothing remains.
 * Wave intro banners and wave bonus popups are spawned under the UI camera.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalriRel;

public class UIManager : MonoBehaviour {

    public static UIManager uiManager;

    private UIWidget bombContainer;
    private UILabel labelScore;
    private UILabel labelGold;
    private UILabel labelAmmo;
    private UILabel labelMultiplier;
    private UILabel labelWave;
    private UILabel labelHardcore;
    private UISprite buttonBomb;
    private UISprite buttonShop;
    /// <summary>
    /// Bomb slot icons. Index 3 is the slot tied to the ExtraBombSlot attribute, which is why
    /// UpdateBombs sets its alpha separately before the common loop.
    /// </summary>
    private GameObject[] iconBombs = new GameObject[4];

    private UISprite hpBar;
    private UISprite hpBarFrame;
    private UISprite waveTimer;
    private UISprite repairIcon;
    /// <summary>
    /// Full bar width for each MaxHealth upgrade level, indexed by that level: level 0 fills 0.38
    /// of the sprite and level 5 fills all of it, so the level must stay within 0 to 5.
    /// </summary>
    private float[] hpBarSizes = new float[] { 0.38f, 0.5f, 0.63f, 0.75f, 0.87f, 1.0f};

    private UISprite buttonReload;
    private UISprite buttonReloadFlipScreen;

    public GameObject dialogCmp;
    public GameObject dialogCmpReverse;
    GameObject curDialog;
    DialogDef curDialogData;
    /// <summary>
    /// Screen width relative to the asset reference height, read once in Awake; later resolution
    /// changes are not picked up.
    /// </summary>
    private float toScale;
    /// <summary>
    /// Dialog queue. Index 0 is the dialog on screen and the rest wait inactive; activeDialogData
    /// holds each dialog's definition at the same index, so both lists must always be added to and
    /// removed from together.
    /// </summary>
    List<GameObject> activeDialogs = new List<GameObject>();
    List<DialogDef> activeDialogData = new List<DialogDef>();
    public GameObject buttonExpansionShop;

    public UIWidget damageWarning;

    /// <summary>
    /// Repair icon states: Off hides the icon, On shows it faint and still, and Repairing shows it
    /// fully with its rotation tween running.
    /// </summary>
    public enum RepairState {
        Off,
        On,
        Repairing
    };

    public RepairState currentRepairState;

    public GameObject clickShield;

    public GameObject labelFPS;
    public GameObject labelWavetime;

    Transform uiRoot;

    /// <summary>
    /// GameObject.Find only returns active objects, so every named widget must be active in the
    /// scene when this runs. The repair icon is forced to Off here so it starts hidden.
    /// </summary>
    void Awake() {
        toScale = (float)Screen.width / (float)cConstants.assetResHeight;
        labelScore = GameObject.Find(cConstants.SCORELABEL).GetComponent<UILabel>();
        labelGold = GameObject.Find(cConstants.GOLDLABEL).GetComponent<UILabel>();
        labelAmmo = GameObject.Find(cConstants.AMMOLABEL).GetComponent<UILabel>();
        labelMultiplier = GameObject.Find(cConstants.MULTIPLIERLABEL).GetComponent<UILabel>();
        labelWave = GameObject.Find(cConstants.WAVELABEL).GetComponent<UILabel>();
        labelHardcore = GameObject.Find("labelHardcore").GetComponent<UILabel>();

        bombContainer = GameObject.Find("bombContainer").GetComponent<UIWidget>();
        iconBombs[0] = GameObject.Find("iconBomb1");
        iconBombs[1] = GameObject.Find("iconBomb2");
        iconBombs[2] = GameObject.Find("iconBomb3");
        iconBombs[3] = GameObject.Find("iconBomb4");
        buttonBomb = GameObject.Find("buttonBomb").GetComponent<UISprite>();
        buttonShop = GameObject.Find("buttonShop").GetComponent<UISprite>();

        hpBar = GameObject.Find("spriteHP").GetComponent<UISprite>();
        hpBarFrame = GameObject.Find("spriteHPFrame").GetComponent<UISprite>();
        waveTimer = GameObject.Find("spriteWaveTimer").GetComponent<UISprite>();
        repairIcon = GameObject.Find("spriteRepair").GetComponent<UISprite>();
        buttonReload = GameObject.Find("buttonReload").GetComponent<UISprite>();
        buttonReloadFlipScreen = GameObject.Find("buttonReloadFlipScreen").GetComponent<UISprite>();
        currentRepairState = RepairState.Off;
        SwitchRepairState(currentRepairState);

        damageWarning = GameObject.Find(cConstants.DANGERPREFAB).GetComponent<UIWidget>();
        // Cached parent for dialogs and the wave bonus popup; CreateWaveLabel repeats this lookup
        // itself.
        uiRoot = GameObject.Find("UI Root").transform.FindChild("Camera");

    }

    /// <summary>
    /// Shows the initial values, hides the FPS and wave time labels unless in debug mode, and shows
    /// the hardcore label only in hardcore mode.
    /// </summary>
    void Start() {
        UpdateLabels();
        UpdateHPBar();
        if (!cConstants.debugMode) {
            labelFPS.SetActive(false);
            labelWavetime.SetActive(false);
        }
        if (BattleManager.battleManager.isHardcoreMode) {
            labelHardcore.gameObject.SetActive(true);
        }
        else
        {
            labelHardcore.gameObject.SetActive(false);
        }
    }

    public void DisableButtons() {
        buttonExpansionShop.SetActive(false);
        buttonShop.gameObject.SetActive(false);
        buttonBomb.gameObject.SetActive(false);
    }

    /// <summary>
    /// This class has no per-frame update, so these five labels change only when this method is
    /// called.
    /// </summary>
    public void UpdateLabels() {
        labelScore.text = BattleManager.battleManager.player.GetScore().ToString();
        labelGold.text = BattleManager.battleManager.player.GetGold().ToString();
        labelAmmo.text = BattleManager.battleManager.player.GetAmmo().ToString();
        labelMultiplier.text = BattleManager.battleManager.player.GetPointShipMultiplier(false).ToString();
        labelWave.text = BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number).ToString();
    }

    /// <summary>
    /// Example: with ExtraBombSlot set, maxBombs 4 and 2 bombs, icons 0 and 1 get alpha 1 and icons
    /// 2 and 3 get 0.2. Without ExtraBombSlot and with maxBombs 3, icon 3 stays at alpha 0, because
    /// the loop never reaches it.
    /// </summary>
    public void UpdateBombs() {
        int bombs = BattleManager.battleManager.player.GetBombs();

        // If that attribute is not set (0) then 0% Alpha
        if (BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.ExtraBombSlot, true) == 0) {
            Effects.SetAlpha(iconBombs[3], 0);
        }
        else {
            if (bombs == 4) {
                Effects.SetAlpha(iconBombs[3], 1);
            }
            else {
                Effects.SetAlpha(iconBombs[3], 0.2f);                
            }
        }

        // With no bombs the button is dimmed to half brightness, and both its click and
        // press-scale components are disabled, so it neither reacts to taps nor animates.
        if (bombs <= 0) {
            buttonBomb.GetComponent<UIButton>().enabled = false;
            buttonBomb.GetComponent<UIButtonScale>().enabled = false;
            buttonBomb.color = new Color(0.5f, 0.5f, 0.5f);
        }
        else {
            buttonBomb.GetComponent<UIButton>().enabled = true;
            buttonBomb.GetComponent<UIButtonScale>().enabled = true;
            buttonBomb.color = new Color(1f, 1f, 1f);
        }

        // Slots from the current bomb count up to maxBombs are dimmed to 0.2 rather than hidden,
        // so they read as empty. maxBombs must not exceed 4, the length of iconBombs.
        for (int i = 0; i < BattleManager.battleManager.player.maxBombs; i++) {
            if (i >= bombs) {
                Effects.SetAlpha(iconBombs[i], 0.2f);
            }
            else {
                Effects.SetAlpha(iconBombs[i], 1f);
            }
        }
    }

    /// <summary>
    /// Scales the bar horizontally by the health fraction times the full width for the current
    /// MaxHealth level. When isDamage is set it also flashes the bar red.
    /// </summary>
    public void UpdateHPBar(bool isDamage = false) {

        float actual = BattleManager.battleManager.player.GetHealth();
        float max = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.MaxHealth, false);
        // Example: 30 of 60 health at MaxHealth level 2 gives 0.5 * 0.63 = 0.315.
        float newScale = ((actual / max) * hpBarSizes[(int)BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.MaxHealth, true)]);
        // Negative health would give a negative scale and flip the sprite, so the scale is clamped
        // at 0.
        newScale = Mathf.Max(newScale, 0);
        hpBar.transform.localScale = new Vector3(newScale, 1, 1);
        if (isDamage) {
            StartCoroutine(Effects.FlashColorNew(hpBar, Color.red, 1f));
        }
    }

    /// <summary>
    /// Widens the frame evenly on both sides by 54 units per level from a base of 250. Level 1
    /// gives anchors of -304 and 304; the int cast truncates fractional levels toward zero.
    /// </summary>
    public void UpdateHPBarFrame(float level) {
        hpBarFrame.leftAnchor.absolute = (int)(-250 - (54 * level));
        hpBarFrame.rightAnchor.absolute = (int)(250 + (54 * level));
    }

    public void UpdateWaveTimer() {
        waveTimer.fillAmount = BattleManager.battleManager.waveSystem.GetWaveValueFloat(WaveSystem.WaveDetails.WaveProgress);
    }

    /// <summary>
    /// Nothing here runs below graphics quality 0.5, so at low quality the warning keeps whatever
    /// alpha it already had.
    /// </summary>
    public void UpdateDamageWarning(float percent, int health) {
        if (PlayerSettings.gfxQuality >= 0.5f) {
            // The warning shows at or below 20 percent health, or at 1 to 50 health points. At 0
            // or less it is deactivated, and nothing in this class activates it again.
            if (percent <= 0.2f || (health <= 50 && health > 0)) {
                damageWarning.alpha = 1.0f;
            }
            else {
                damageWarning.alpha = 0.0f;
            }
            if (health <= 0) {
                damageWarning.transform.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Also records the new state in currentRepairState. Off and On stop the rotation tween and
    /// clear the icon's rotation.
    /// </summary>
    public void SwitchRepairState(RepairState state) {
        currentRepairState = state;
        switch (currentRepairState) {
            case RepairState.Off:
                repairIcon.alpha = 0;
                repairIcon.GetComponent<TweenRotation>().enabled = false;
                repairIcon.transform.rotation = new Quaternion(0, 0, 0, 0);
                break;
            case RepairState.On:
                repairIcon.alpha = 0.25f;
                repairIcon.GetComponent<TweenRotation>().enabled = false;
                repairIcon.transform.rotation = new Quaternion(0, 0, 0, 0);
                break;
            case RepairState.Repairing:
                repairIcon.alpha = 1f;
                repairIcon.GetComponent<TweenRotation>().enabled = true;
                // The tween duration is half the AutoRepair attribute value; a value of 4 gives a
                // duration of 2.
                repairIcon.GetComponent<TweenRotation>().duration = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.AutoRepair, false)/2f;
                break;
        }
    }

    /// <summary>
    /// Spawns a short-lived banner under the UI camera, 150 units below centre at half scale, plays
    /// the wave sound and destroys the banner after 1 second.
    /// </summary>
    public void CreateWaveLabel(int wave, bool isChallenge = false) {

        string txt = "Begin Wave " + wave;
        GameObject outText = Instantiate(PrefabManager.prefabManager.LBL_WaveIntro, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        outText.transform.parent = GameObject.Find("UI Root").transform.FindChild("Camera");
        outText.transform.localPosition = new Vector3(0, -150, 0);
        outText.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        if (isChallenge) {
            // wave/5 is integer division, done before the rounding, so waves 10 through 14 all
            // read as Challenge Wave 2.
            int challengeNum = Mathf.RoundToInt((float)(wave/5));
            txt = "Challenge Wave " + challengeNum;
        }
        outText.transform.FindChild("labelWaveIntro").GetComponent<UILabel>().text = txt;
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.WaveEndBonus, 1f);
        DestroyObject(outText, 1f);

    }

    /// <summary>
    /// parms must hold seven boxed values in the order shown below: index 5 a float, index 6 a bool
    /// and the rest ints. Any other type throws an InvalidCastException when it is unboxed.
    /// </summary>
    public void CreateWaveBonus(object[] parms) {
        //                                          killed, enemies, gold, points, index, timeLeft, challengeWave

        GameObject waveBonusCmp = Instantiate(Resources.Load("UI/prefabWaveBonus"), uiRoot.position, Quaternion.identity) as GameObject;
        waveBonusCmp.transform.parent = uiRoot;
        // Scaling by toScale makes the popup's size follow the screen width; it is then raised 140
        // units.
        waveBonusCmp.transform.localScale = new Vector3(toScale * 1.5f, toScale * 1.5f, toScale * 1.5f);
        waveBonusCmp.transform.localPosition = new Vector3(waveBonusCmp.transform.localPosition.x, waveBonusCmp.transform.localPosition.y + 140f, waveBonusCmp.transform.localPosition.z);
        waveBonusCmp.GetComponent<WaveBonusCmp>().SetContents((int)parms[0], (int)parms[1], (int)parms[2], (int)parms[3], (int)parms[4], (float)parms[5], (bool)parms[6]);
    }

    /// <summary>
    /// Every call pauses the game and enables the click shield, even when a dialog is already
    /// showing. Returns the newly created dialog, which may have been created hidden.
    /// </summary>
    public GameObject CreateDialog(DialogDef dialogData) {
        Clock.clock.PauseGame();
        BattleManager.battleManager.uiManager.clickShield.SetActive(true);
        if (!dialogData.reverse) {
            activeDialogs.Add((GameObject)Instantiate(dialogCmp, uiRoot.position, Quaternion.identity));
        }
        else {
            activeDialogs.Add((GameObject)Instantiate(dialogCmpReverse, uiRoot.position, Quaternion.identity));
        }
        activeDialogs[activeDialogs.Count-1].transform.parent = uiRoot;
        activeDialogs[activeDialogs.Count-1].transform.localScale = new Vector3(cConstants.assetToScale, cConstants.assetToScale, cConstants.assetToScale);
        activeDialogs[activeDialogs.Count-1].GetComponent<DialogCmp>().SetContents(dialogData.dialog, dialogData.spriteIcon, dialogData.spriteBG);
        // Kept beside its dialog, so CloseDialog follows the nextDialog of the one it closes.
        activeDialogData.Add(dialogData);

        // The first dialog in an empty queue becomes the current one; later ones wait inactive
        // until CloseDialog promotes them.
        if (curDialog == null) {
            curDialog = activeDialogs[0];
        }
        else {
            // Hide it in the background
            activeDialogs[activeDialogs.Count - 1].SetActive(false);
        }

        // Reactivates the front dialog; when the queue was empty, this is what shows the new
        // dialog.
        activeDialogs[0].SetActive(true);
        return activeDialogs[activeDialogs.Count-1].gameObject;
    }

    /// <summary>
    /// Closes the front dialog and shows the next queued one. A closed dialog with a nextDialog
    /// chains to it, behind any dialogs still queued; when the queue empties without a chain it
    /// unpauses. The two branches must stay in this order because the chain call refills the queue.
    /// </summary>
    public void CloseDialog() {

        // The closed dialog's definition stays in curDialogData for the chain checks below. On an
        // empty queue, curDialogData keeps the value from the previous close.
        if (activeDialogs.Count > 0) {
            Destroy(activeDialogs[0]);
            activeDialogs.RemoveAt(0);
            curDialogData = activeDialogData[0];
            activeDialogData.RemoveAt(0);
        }

        // Promotes the next queued dialog, which CreateDialog had left inactive.
        if (activeDialogs.Count > 0) {
            activeDialogs[0].SetActive(true);
            curDialog = activeDialogs[0];
        }

        // Chaining happens when nextDialog is set (-1 means end). With the queue empty, curDialog
        // is cleared first so CreateDialog treats the chained dialog as the visible one.
        if (curDialogData.nextDialog != -1 && !PlayerSettings.ignoreDialogs) {
            if (activeDialogs.Count <= 0) {
                Destroy(curDialog.gameObject);
                curDialog = null;
            }
            // Create dialog at dialogIndex
            GameObject dialog = CreateDialog(BattleManager.battleManager.dialogData.dialogData[curDialogData.nextDialog]);
        }
        // Ignored dialogs end their chain here, but the queue still shows before play resumes.
        if (activeDialogs.Count <= 0 && curDialog != null && (curDialogData.nextDialog == -1 || PlayerSettings.ignoreDialogs)) {
            // Final cleanup: removes the shield and resumes the Clock that CreateDialog paused.
            Destroy(curDialog.gameObject);
            BattleManager.battleManager.uiManager.clickShield.SetActive(false);
            Clock.clock.ResumeGame();
        }
    }

    /// <summary>
    /// Swaps the two reload buttons so that only one of them is active.
    /// </summary>
    public void FlipScreen(bool isFlipped) {
        if (isFlipped) {
            buttonReload.gameObject.SetActive(false);
            buttonReloadFlipScreen.gameObject.SetActive(true);
        }
        else {
            buttonReload.gameObject.SetActive(true);
            buttonReloadFlipScreen.gameObject.SetActive(false);
        }
    }
}
