using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shop listing attribute upgrades for one store: index 1 is the normal shop, index 2 the secret
/// shop.
/// </summary>
public class UpgradeShop : MonoBehaviour
{
	public int storeIndex;
	
	public GameObject prefabComponent;
	private UIGrid _panelUpgrades;
	private UILabel _labelGoldShop;

	/// <summary>
	/// Static list shared by every UpgradeShop instance; ClearList empties it for all of them.
	/// </summary>
	public static List<GameObject> UpgradeCmps = new List<GameObject>();
	
	void Awake()
	{
		_panelUpgrades = transform.FindChild("panelUpgrades").GetComponent<UIGrid>();
		_labelGoldShop = transform.FindChild("labelGoldShop").GetComponent<UILabel>();
	}
	
	void Start()
	{
		_labelGoldShop.text = BattleManager.battleManager.player.GetGold().ToString();

		// The list is built before the secret-shop text changes, but neither step depends on the
		// other.
		BuildList();

		switch (storeIndex)
		{
			case 1: //nothing is different
				break;
			
			case 2:
				//Change UI text around
				transform.FindChild("labelTitle").GetComponent<UILabel>().text = "Secret Shop";
				transform.FindChild("labelShopDialog").GetComponent<UILabel>().text = "You found my sssssecret shop!\nTake a look around at my fine waressssss.";
				transform.FindChild("spriteDialogIcon").GetComponent<UISprite>().spriteName = "ui_shop_dialogicon_secret";
				break;
		}
	}
	
	GameObject BuildComponent(cConstants.Attributes attribute)
	{
		GameObject obj;

		obj = (GameObject)Instantiate(prefabComponent);
		obj.transform.parent = _panelUpgrades.transform;
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.position = new Vector3(0, 0, 0);
		
		//Pass values to UpgradeCmp
		obj.GetComponent<UpgradeCmp>().SetContents(attribute);

		obj.transform.FindChild("buttonBuy").GetComponent<ButtonBuyUpgrade>()._upgradeShop = this;

		return obj;
	}
	
	/// <summary>
	/// Lists attributes for this store that have appeared by the current wave, sorted by appear
	/// wave, or by first-level cost in the secret shop.
	/// </summary>
	public void BuildList()
	{
	    //Create a temp list for unpurchased attributes
	    List<int> tempIndex = new List<int>();
	    List<int> appearCue = new List<int>();

		//Add any new values to the list
		for (int i = 0;i < cConstants.attributeCount;i++)
        {
            //check to build list for store index
            if (BattleManager.battleManager.player.attributeData.attributeData[i].appearsAfterWave <= BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number) && BattleManager.battleManager.player.attributeData.attributeData[i].storeIndex == storeIndex)
            {
				tempIndex.Add(i);

				if (storeIndex == 2)
				{
					// In the secret shop the sort key is the first-level cost, not the appear
					// wave.
					appearCue.Add(BattleManager.battleManager.player.attributeData.attributeData[i].upgradeCosts[0]);
				}
				else 
                {
					appearCue.Add(BattleManager.battleManager.player.attributeData.attributeData[i].appearsAfterWave);
				}
            }
        }
		
        //do sorting routine
        int[] sortedIndex = ZalriRel.Utilities.SortArray<int>(tempIndex.ToArray(), appearCue.ToArray(),storeIndex != 2);

		//reverse sort for secret shop: highest cost at top of list
		if (storeIndex == 2)
		{
			// The ascending sort is reversed so the highest cost comes first.
			sortedIndex = ZalriRel.Utilities.ReverseArray<int>(sortedIndex);
		}

		//build component list in shop
        for (int i = 0; i < sortedIndex.Length; i++)
        {
            // Adds to the static list without clearing it; call ClearList first to rebuild.
            UpgradeCmps.Add(BuildComponent((cConstants.Attributes)sortedIndex[i]));
        }
		
		_panelUpgrades.Reposition();
	}
	
	public void ClearList()
	{
		if (UpgradeCmps.Count > 0)
		{
			// Counts down so RemoveAt leaves the remaining indices unchanged.
			for (int i = UpgradeCmps.Count - 1; i >= 0; i--)
			{
				Destroy(UpgradeCmps[i]);
				UpgradeCmps.RemoveAt(i);
			}
		}
		
		_panelUpgrades.Reposition();
	}
	
	public void UpdateList()
	{
		//update the prices on the upgrade list
		if (UpgradeCmps.Count > 0)
		{
			// Each row's attribute is the one its buy button was given by SetContents.
			for (int i = 0;i < UpgradeCmps.Count; i++)
			{
				Transform buttonBuy = UpgradeCmps[i].transform.FindChild("buttonBuy");

				//check related upgrades
				AttributeDef attrDef = BattleManager.battleManager.player.attributeData.attributeData[buttonBuy.GetComponent<ButtonBuyUpgrade>().index];
				
				//update prices
				if (attrDef.level < attrDef.maxLevel)
				{
					int upgradeCost = attrDef.upgradeCosts[attrDef.level];
					
					//Grey-out buttons if not already disabled
					if (BattleManager.battleManager.player.GetGold() >= upgradeCost && buttonBuy != null)
					{
						buttonBuy.GetComponent<UIButton>().enabled = true;
						buttonBuy.transform.FindChild("labelPrice").GetComponent<UIWidget>().color = Color.white;
					}
					else
					{
						buttonBuy.GetComponent<UIButton>().enabled = false;
						buttonBuy.transform.FindChild("labelPrice").GetComponent<UIWidget>().color = Color.red;
					}
				}
				
				//check for new upgrades
				if (attrDef.appearsAfterWave == BattleManager.battleManager.waveSystem.GetWaveDetails(WaveSystem.WaveDetails.Number))
				{
					UpgradeCmps[i].transform.FindChild("labelNew").gameObject.SetActive(true);
				}
				else
				{
					UpgradeCmps[i].transform.FindChild("labelNew").gameObject.SetActive(false);
				}
			}
		}
		
		_panelUpgrades.Reposition();
	}
}
