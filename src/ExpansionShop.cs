/*
 * Builds the auxiliary turret shop. Start shows the player's gold, creates the row list and calls
 * BuildList, which makes one prefab row for each of four turret types under a grid. SetButtonState
 * then reads each row's turret from its buy button. Using the player's level, gold and the turret
 * manager's slot and max-level data, it tints, enables or hides the button, or shows a slots-full
 * label instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExpansionShop : MonoBehaviour
{
	public GameObject prefabComponent;

	private UIGrid _panelTurrets;
	private UILabel _labelGoldShop;
	
	public List<GameObject> ExpansionCmps;
			
	void Awake()
	{
		_panelTurrets = transform.FindChild("panelTurrets").GetComponent<UIGrid>();
		_labelGoldShop = transform.FindChild("labelGoldShop").GetComponent<UILabel>();
	}
	
	void Start()
	{
		_labelGoldShop.text = BattleManager.battleManager.player.GetGold().ToString();

		ExpansionCmps = new List<GameObject>();

		BuildList();
	}
	
	GameObject BuildComponent(cConstants.AuxTurrets auxTurret)
	{
		GameObject obj;

		obj = (GameObject)Instantiate(prefabComponent);
		// Setting the parent keeps the world scale, so localScale is reset to 1 to take on the
		// grid's scale. Position is zeroed because Reposition places the row afterwards.
		obj.transform.parent = _panelTurrets.transform;
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.position = new Vector3(0, 0, 0);
		
		//Pass values to ExpansionCmp
		obj.GetComponent<ExpansionCmp>().SetContents(auxTurret);

		// Gives the row's buy button a reference back to this shop.
		obj.transform.FindChild("buttonBuy").GetComponent<ButtonBuyTurret>()._expansionShop = this;

		return obj;
	}

	public void BuildList()
	{
		ExpansionCmps.Add(BuildComponent(cConstants.AuxTurrets.HomingMissiles));
		ExpansionCmps.Add(BuildComponent(cConstants.AuxTurrets.MineDeployer));
		ExpansionCmps.Add(BuildComponent(cConstants.AuxTurrets.MoneyGenerator));
		ExpansionCmps.Add(BuildComponent(cConstants.AuxTurrets.ChargeBeam));
		
		_panelTurrets.Reposition();
		
		SetButtonState();
	}

	
	public void SetButtonState()
	{
		for (int i = 0; i < ExpansionCmps.Count; i++)
		{
			GameObject button = ExpansionCmps[i].transform.FindChild("buttonBuy").gameObject;

			//Disable button if player can't afford upgrade
			cConstants.AuxTurrets auxTurret = button.GetComponent<ButtonBuyTurret>().auxTurret;
			int auxLevel = BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret);
			
			// Only rows below max level get a price check, using the next level's cost, so a
			// turret at level -1 is priced at level 0.
			if (BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) < BattleManager.battleManager.auxTurretManager.maxLevel)
			{
				int upgradeCost = TurretDataValues.GetUpgradeCost(auxTurret, auxLevel + 1);
				if (BattleManager.battleManager.player.GetGold() >= upgradeCost && auxLevel < BattleManager.battleManager.auxTurretManager.maxLevel)
				{
					button.transform.parent.GetComponent<UIWidget>().color = Color.white;
					button.GetComponent<UIButton>().enabled = true;
					button.transform.FindChild("labelPrice").GetComponent<UILabel>().color = Color.white;
				}
				else
				{
					button.transform.parent.GetComponent<UIWidget>().color = Color.red;
					button.GetComponent<UIButton>().enabled = false;
					button.transform.FindChild("labelPrice").GetComponent<UILabel>().color = Color.red;
				}
			}
			
			//check for full auxiliary slots
			if (BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) == -1 && BattleManager.battleManager.auxTurretManager.GetEmptySlots().Count == 0)
			{
					ExpansionCmps[i].transform.FindChild("labelSlotsFull").gameObject.SetActive(true);
					button.SetActive(false);
			}
			else
			{
				ExpansionCmps[i].transform.FindChild("labelSlotsFull").gameObject.SetActive(false);
				button.SetActive(true);
			}
			
			// This check comes after the slots block because that block reactivates the button
			// whenever slots remain, so a maxed turret would otherwise show its buy button again.
			if (BattleManager.battleManager.player.GetAuxTurretLevel(auxTurret) >= BattleManager.battleManager.auxTurretManager.maxLevel)
			{
				button.SetActive(false);
			}
		}
	}
}
