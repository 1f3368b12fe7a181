/*
 * Shop button that buys or upgrades one auxiliary turret for gold. A click first checks the level
 * cap and the cost of the next level. It then either places an unowned turret into the first empty
 * slot at level 0 or raises an owned, slotted turret by one level. MakePurchase charges the gold
 * and refreshes this entry and the gold label. Every click ends by playing a sound and asking the
 * ExpansionShop three parents up to refresh its buttons.
 */
using UnityEngine;

public class ButtonBuyTurret : MonoBehaviour
{
    [HideInInspector]
    public cConstants.AuxTurrets auxTurret;
    [HideInInspector]
    public ExpansionShop _expansionShop;
    private ExpansionCmp _expansionCmp;
    private UILabel _labelGoldShop;

    private UIWidget spriteOver;

    void OnHover(bool isOver)
    {
        if (spriteOver)
        {
            if (isOver) { spriteOver.alpha = 1.0f; }
            else { spriteOver.alpha = 0; }
        }
    }

    // Use this for initialization
    void Awake()
    {
        _expansionCmp = transform.parent.GetComponent<ExpansionCmp>();
        _labelGoldShop = GameObject.Find("labelGoldShop").GetComponent<UILabel>();
        spriteOver = transform.FindChild("spriteOver").GetComponent<UIWidget>();
    }

    void Start()
    {
    }

    void OnClick()
    {
        // A level of -1 marks an unowned turret, so the cost looked up is then for level 0. For a
        // turret at level 3 it is the cost of level 4.
        if (BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) < BattleManager.battleManager.auxTurretManager.maxLevel)
        {
            int cost = TurretDataValues.GetUpgradeCost(auxTurret, BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) + 1);
            if (BattleManager.battleManager.player.GetGold() >= cost)
            {
                // see if their is an open slot
                int slot = BattleManager.battleManager.auxTurretManager.GetFirstEmptySlot();
                // New purchase: the turret must be unowned, a slot must be free and the turret
                // must be absent from every slot.
                if (BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) == -1 && slot >= 0 && BattleManager.battleManager.auxTurretManager.FindTurretInSlot(auxTurret) == -1)
                {
                    BattleManager.battleManager.auxTurretManager.SetActiveTurret(BattleManager.battleManager.auxTurretManager.GetFirstEmptySlot(), auxTurret);
                    BattleManager.battleManager.player.SetAuxTurretLevel(auxTurret, 0);
                    MakePurchase(cost);
                }
                else if (BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) < BattleManager.battleManager.auxTurretManager.maxLevel && BattleManager.battleManager.auxTurretManager.FindTurretInSlot(auxTurret) >= 0)
                {
                    // Upgrade path: reached only when the turret already occupies a slot. An owned
                    // turret without a slot is neither upgraded nor charged.
                    BattleManager.battleManager.player.SetAuxTurretLevel(auxTurret, BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) + 1);
                    MakePurchase(cost);
                }
            }
        }

        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.TurretPlaced, 1.0f);
        transform.parent.parent.parent.GetComponent<ExpansionShop>().SetButtonState();
    }

    void MakePurchase(int cost)
    {
        // MakePurchase does no gold check of its own, so callers must confirm that the player can
        // afford cost first.
        BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, -cost, true);
        _expansionCmp.SetContents(auxTurret);
        _labelGoldShop.text = BattleManager.battleManager.player.GetGold().ToString();

        BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.GoldSpent, cost);
    }
}
