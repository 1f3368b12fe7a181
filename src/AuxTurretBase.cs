/*
 * Shared base for auxiliary turrets: it holds display data and per-level upgrade tables, which the
 * getters read by level index.
 */
using UnityEngine;

public class AuxTurretBase : MonoBehaviour
{

    [HideInInspector]
    public cConstants.AuxTurrets turretType;
    [HideInInspector]
    public int level;
    [HideInInspector]
    public string name;
    [HideInInspector]
    public string description;
    [HideInInspector]
    public string prefabPath;
    [HideInInspector]
    public string iconName;
    [HideInInspector]
    public UISprite icon;
    /// <summary>
    /// Eleven entries, one for each level from 0 to 10. A level outside that range makes the
    /// getters throw IndexOutOfRangeException.
    /// </summary>
    [HideInInspector]
    public int[] upgradeCosts = new int[11];
    [HideInInspector]
    public string[] upgradeText = new string[11];

    public string GetName() { return name; }
    public string GetDescription() { return description; }
    public string GetPrefabPath() { return prefabPath; }
    public string GetUpgradeText(int level) { return upgradeText[level]; }
    public int GetUpgradeCosts(int level) { return upgradeCosts[level]; }
}
