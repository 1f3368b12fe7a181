/*
 * Fills one upgrade row from the attribute's definition. SetContents finds its child widgets and
 * writes name, level, icon and description. It stores the attribute index on the buy button, sets
 * the price or maxed state, flags upgrades appearing this wave and sets the level bar.
 */
using UnityEngine;

public class UpgradeCmp : MonoBehaviour {
	
	private UILabel _labelName;
	private UILabel _labelLevel;
	private UILabel _labelDescription;
	private UILabel _labelPrice;
	private UISprite _buttonBuy;
	private UISprite _icon;
	private UISprite _spriteLevelBar;
	private UISprite _goldIcon;
	
	public void SetContents(cConstants.Attributes attribute)
	{
		//find all sub objects on prefab
        AttributeDef attrDef = BattleManager.battleManager.player.attributeData.attributeData[(int)attribute];

        _labelName = transform.FindChild("labelName").GetComponent<UILabel>();
        _labelLevel = transform.FindChild("labelLevel").GetComponent<UILabel>();
        _labelDescription = transform.FindChild("labelDescription").GetComponent<UILabel>();
        _labelPrice = transform.FindChild("buttonBuy").FindChild("labelPrice").GetComponent<UILabel>();
        _buttonBuy = transform.FindChild("buttonBuy").GetComponent<UISprite>();
        _icon = transform.FindChild("spriteIcon").GetComponent<UISprite>();
        _spriteLevelBar = transform.FindChild("spriteLevelBarBG").FindChild("spriteLevelBar").GetComponent<UISprite>();
        _goldIcon = _buttonBuy.transform.FindChild("labelPrice").FindChild("spriteGoldIcon").GetComponent<UISprite>();

		_labelName.text = attrDef.name;
		_labelLevel.text = "Upgrade " + attrDef.level + "/" + attrDef.maxLevel;

		_buttonBuy.GetComponent<ButtonBuyUpgrade>().index = (int)attribute;
		_icon.spriteName = "attributeicon_" + ((int)attribute);

		if (_icon == null)
		{
			Debug.LogError("ERROR! No attribute icon was found for attribute ID #" + ((int)attribute));
		}
		
		// The next level's value is read, so an upgrade that is not maxed needs at least level+2
		// values. E.g. values {10, 12, 15} at level 1 give delta 3, formatted "3.0", and "[value]"
		// becomes "3.0 (12)".
		if (attrDef.level != attrDef.maxLevel && attrDef.levelValues.Length > 1)
		{
			string delta = Mathf.Abs(attrDef.levelValues[(attrDef.level+1)] - attrDef.levelValues[attrDef.level]).ToString("#0.0");
			_labelDescription.text = attrDef.description.Replace("[value]", delta + " (" + attrDef.levelValues[attrDef.level] + ")");
		}
		else if (attrDef.level == attrDef.maxLevel)
		{
			_labelDescription.text = "This upgrade is maxed.";
		}
		else if (attrDef.levelValues.Length == 1)
		{
			_labelDescription.text = attrDef.description;
		}
		
		//Disable button if player can't afford upgrade
		if (attrDef.level != attrDef.maxLevel)
		{
			// upgradeCosts is indexed by the current level, so this is the cost of the next
			// upgrade.
			int upgradeCost = attrDef.upgradeCosts[attrDef.level];
			if (BattleManager.battleManager.player.GetGold() < upgradeCost)
			{
				// Only the collider is turned off, so the button cannot be clicked while gold is
				// short.
				_buttonBuy.GetComponent<BoxCollider>().enabled = false;
			}
		}

		if (attrDef.level == attrDef.maxLevel)
		{
			_labelPrice.text = "MAXED";
			// Maxed rows move the price label to x 130 and hide the gold icon; priced rows put it
			// at x 78 with the icon shown.
			_labelPrice.transform.localPosition = new Vector3(130,_labelPrice.transform.localPosition.y,_labelPrice.transform.localPosition.z);
			_goldIcon.alpha = 0;
			
			//disable button for maxed upgrade
			_buttonBuy.GetComponent<BoxCollider>().enabled = false;
		}
		else
		{
			_goldIcon.alpha = 1;
			_labelPrice.transform.localPosition = new Vector3(78,_labelPrice.transform.localPosition.y,_labelPrice.transform.localPosition.z);
			_labelPrice.text = attrDef.upgradeCosts[attrDef.level].ToString();
		}

		//check if upgrade is new
		transform.FindChild("labelNew").gameObject.SetActive((attrDef.appearsAfterWave == BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number)));

		//Set level bar
		float levelFill = (float)attrDef.level/(float)attrDef.maxLevel;
		// E.g. level 2 of maxLevel 5 fills the bar to 0.4.
		_spriteLevelBar.fillAmount = levelFill;
	}
}
