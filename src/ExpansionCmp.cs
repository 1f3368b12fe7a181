/*
 * Fills an aux turret's shop panel. SetContents looks up the panel's child widgets and writes the
 * name, level, description, next-level price and upgrade text from TurretDataValues. It shows or
 * hides widgets by the player's level for that turret. It also passes the turret to the Buy and
 * Sell buttons so their clicks act on it.
 */
using UnityEngine;

public class ExpansionCmp : MonoBehaviour 
{
	UILabel _labelName;
	UILabel _labelLevel;
	UILabel _labelDescription;
	UILabel _labelPrice;
	
	UILabel _labelNextUpgradeTitle;
	UILabel _labelNextUpgrade;
	
	UISprite _buttonBuy;
    UISprite _buttonSell;
	
	UISprite _icon;
	
	UISprite _spriteLevelBar;
	
	Player _player;
	
	void Awake()
    {
		_player = GameObject.Find(cConstants.PLAYER).GetComponent<Player>();
	}
	
	public void SetContents(cConstants.AuxTurrets auxTurret)
	{
		// A level below 0 hides the level labels and the Sell button; price and upgrade text
		// always describe level + 1, so level 2 shows the cost of level 3 and level -1 the cost of
		// level 0.
		int level = _player.GetAuxTurretLevel(auxTurret);
		
		_labelName = transform.FindChild("labelName").GetComponent<UILabel>();
		_labelLevel = transform.FindChild("labelLevel").GetComponent<UILabel>();
		_labelDescription = transform.FindChild("labelDescription").GetComponent<UILabel>();
		_labelPrice = transform.FindChild("buttonBuy").FindChild("labelPrice").GetComponent<UILabel>();
		
		_labelNextUpgradeTitle = transform.FindChild("labelUpgradeTitle").GetComponent<UILabel>();
		_labelNextUpgrade = transform.FindChild("labelUpgradeText").GetComponent<UILabel>();
		
		_buttonBuy = transform.FindChild("buttonBuy").GetComponent<UISprite>();
        _buttonSell = transform.FindChild("buttonSell").GetComponent<UISprite>();
		
		_icon = transform.FindChild("spriteIcon").GetComponent<UISprite>();
		
		_spriteLevelBar = transform.FindChild("spriteLevelBarBG").FindChild("spriteLevelBar").GetComponent<UISprite>();
		
		_labelName.text = TurretDataValues.GetName (auxTurret);
		_labelLevel.text = "Upgrade " + level + "/" + BattleManager.battleManager.auxTurretManager.maxLevel.ToString();
		_labelDescription.text = TurretDataValues.GetDescription (auxTurret);
		_labelPrice.text = TurretDataValues.GetUpgradeCost(auxTurret, (level + 1)).ToString();
		_labelNextUpgrade.text = TurretDataValues.GetUpgradeText(auxTurret, (level + 1));
		
		_icon.spriteName = TurretDataValues.GetIconName(auxTurret);
		
		if (level < 0)
		{
			_labelLevel.alpha = 0f;
			_labelNextUpgrade.alpha = 0f;
			_labelNextUpgradeTitle.alpha = 0f;
            _buttonSell.gameObject.SetActive(false);
			_buttonBuy.gameObject.SetActive(true);
		}
		else
		{
			_labelLevel.alpha = 1f;
			_labelNextUpgrade.alpha = 1f;
			_labelNextUpgradeTitle.alpha = 1f;
            _buttonSell.gameObject.SetActive(true);
		}
		
		// Checked after the ownership branch, so at the player's max level the Buy button and
		// next-upgrade text end hidden whatever that branch set.
		if (level == _player.auxTurretMaxLevel) 
        {
			_labelNextUpgrade.alpha = 0f;
			_labelNextUpgradeTitle.alpha = 0f;
			_buttonBuy.gameObject.SetActive(false);
		}

        _buttonBuy.GetComponent<ButtonBuyTurret>().auxTurret = auxTurret;
        _buttonSell.GetComponent<ButtonSellTurret>().auxTurret = auxTurret;
		
		// The fill is level over the manager's maxLevel; level 2 of 5, for example, fills 0.4 of
		// the bar.
		_spriteLevelBar.fillAmount = (float)level / (float)BattleManager.battleManager.auxTurretManager.maxLevel;
	}
}
