/*
 * Shop button that buys one level of a player attribute, chosen by index. A click charges
 * upgradeCosts at the attribute's current level, raises the level by one, refreshes its UpgradeCmp
 * entry and the gold label, and records the gold spent. SetButtonState then recolours every
 * ButtonBuy-tagged button in the scene: white and clickable when affordable, red with its collider
 * off when not.
 */
using UnityEngine;

public class ButtonBuyUpgrade : MonoBehaviour
{
    [HideInInspector]
    public int index;
    private UpgradeCmp _upgradeCmp;
    private UILabel _labelGoldShop;
    [HideInInspector]
    public UpgradeShop _upgradeShop;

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
        spriteOver = transform.FindChild("spriteOver").GetComponent<UIWidget>();

        _upgradeCmp = transform.parent.GetComponent<UpgradeCmp>();
        _labelGoldShop = GameObject.Find("labelGoldShop").GetComponent<UILabel>();
    }

    void Start()
    {
        // Start sets the initial colours of all shop buttons, because each button's state depends
        // on the current gold.
        SetButtonState();
    }

    void OnClick()
    {
        AttributeDef _attributeDef = BattleManager.battleManager.player.attributeData.attributeData[index];

        if (_attributeDef.level < _attributeDef.maxLevel)
        {
            // The price comes from the current level: at level 2 the price is upgradeCosts[2],
            // paid to reach level 3.
            int cost = BattleManager.battleManager.player.attributeData.attributeData[index].upgradeCosts[BattleManager.battleManager.player.attributeData.attributeData[index].level];
            if (BattleManager.battleManager.player.GetGold() >= cost && _attributeDef.level < _attributeDef.maxLevel)
            {
                BattleManager.battleManager.player.ModifyAttributeLevel((cConstants.Attributes) index, 1, false);
                BattleManager.battleManager.player.ModifyStat(Player.Statistics.Gold, -cost, true);
                _upgradeCmp.SetContents((cConstants.Attributes)index);
                BattleManager.battleManager.statisticData.ModifyStatValue(cConstants.Statistics.GoldSpent, cost);
            }

            SetButtonState();

            _labelGoldShop.text = BattleManager.battleManager.player.GetGold().ToString();
        }

        // The sound plays on every click, whether or not anything was bought.
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UpgradePurchased, 1.0f);
    }

    public void SetButtonState()
    {
        // Searches the whole scene, so one button refreshes all of them. Every tagged object needs
        // a ButtonBuyUpgrade component.
        GameObject[] buttons = GameObject.FindGameObjectsWithTag("ButtonBuy");
        for (int i = 0; i < buttons.Length; i++)
        {
            int attributeIndex = buttons[i].GetComponent<ButtonBuyUpgrade>().index;
            AttributeDef _attributeDef = BattleManager.battleManager.player.attributeData.attributeData[attributeIndex];

            // Attributes already at maxLevel are skipped, so their button keeps the colour and
            // collider state it last had.
            if (_attributeDef.level < _attributeDef.maxLevel)
            {
                int cost = BattleManager.battleManager.player.attributeData.attributeData[attributeIndex].upgradeCosts[BattleManager.battleManager.player.attributeData.attributeData[attributeIndex].level];
                if (BattleManager.battleManager.player.GetGold() >= cost && _attributeDef.level < _attributeDef.maxLevel)
                {
                    buttons[i].transform.parent.GetComponent<UIWidget>().color = Color.white;
                    buttons[i].GetComponent<BoxCollider>().enabled = true;
                    buttons[i].transform.FindChild("labelPrice").GetComponent<UIWidget>().color = Color.white;
                }
                else
                {
                    buttons[i].transform.parent.GetComponent<UIWidget>().color = Color.red;
                    buttons[i].GetComponent<BoxCollider>().enabled = false;
                    buttons[i].transform.FindChild("labelPrice").GetComponent<UIWidget>().color = Color.red;
                }
            }
        }
    }
}
