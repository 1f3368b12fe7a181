/*
 * Maps each of the four listed turret kinds to fixed display and shop data: a name, a description,
 * a prefab path, an icon name, and per-level upgrade cost and text. Each method is a stateless
 * switch on the turret value, so callers may use them in any order. The two upgrade methods share
 * one level scale from 0 to 10, where index 0 is the unowned state. A level of 11 or more gives a
 * capped result instead of indexing the tables. A turret value matching none of the cases yields
 * an empty string, or a cost of 0 when the level is in range.
 */
using UnityEngine;

public static class TurretDataValues {
	
	/// <summary>
	/// Any turret value not listed keeps the empty string set before the switch.
	/// </summary>
	public static string GetName(cConstants.AuxTurrets auxTurret)
	{
		string turretName = string.Empty;
		
		switch (auxTurret)
		{
		case cConstants.AuxTurrets.HomingMissiles:
			turretName = "Homing Missiles";
			break;
		case cConstants.AuxTurrets.MineDeployer:
			turretName = "Mine Deployer";
			break;
		case cConstants.AuxTurrets.MoneyGenerator:
			turretName = "Money Generator";
			break;
		case cConstants.AuxTurrets.ChargeBeam:
			turretName = "Charge Beam";
			break;
		}
		return turretName;
	}
	
	public static string GetDescription(cConstants.AuxTurrets auxTurret)
	{
		string turretDescription = string.Empty;
		
		switch (auxTurret)
		{
		case cConstants.AuxTurrets.HomingMissiles:
			turretDescription = "Launches enemy seeking missiles.";
			break;
		case cConstants.AuxTurrets.MineDeployer:
			turretDescription = "Deploys proximity defense mines.";
			break;
		case cConstants.AuxTurrets.MoneyGenerator:
			turretDescription = "Generates additional credits over time.";
			break;
		case cConstants.AuxTurrets.ChargeBeam:
			turretDescription = "Releases an unstoppable ball of energy.";
			break;
		}
		return turretDescription;
	}
	
	/// <summary>
	/// Every path sits under Prefabs/Turrets, and the missile entry ends in HomingMissileBase
	/// rather than the turret's own name.
	/// </summary>
	public static string GetPrefabPath(cConstants.AuxTurrets auxTurret)
	{
		string prefabPath = string.Empty;
		
		switch (auxTurret)
		{
		case cConstants.AuxTurrets.HomingMissiles:
			prefabPath = "Prefabs/Turrets/HomingMissileBase";
			break;
		case cConstants.AuxTurrets.MineDeployer:
			prefabPath = "Prefabs/Turrets/MineDeployer";
			break;
		case cConstants.AuxTurrets.MoneyGenerator:
			prefabPath = "Prefabs/Turrets/MoneyGenerator";
			break;
		case cConstants.AuxTurrets.ChargeBeam:
			prefabPath = "Prefabs/Turrets/ChargeBeam";
			break;
		}
		return prefabPath;
	}
	
	public static int GetUpgradeCost (cConstants.AuxTurrets auxTurret, int level)
	{
		int cost = 0;
		
		// The zero-filled array only supplies the length 11 for the bounds check below; each case
		// then replaces it with its own table.
		int[] costArray = new int[11];
		
		// Level is the index into the table, so level 0 gives 25, level 3 gives 100 and level 10
		// gives 2500; level 11 or more goes to the else branch.
		if (level < costArray.Length)
		{
			switch (auxTurret)
			{
			case cConstants.AuxTurrets.HomingMissiles:
				// All four tables hold the same values, so changing one turret's pricing means
				// editing only its own case.
				costArray = new int[11] {25,25,50,100,150,250,375,500,750,1250,2500};
				cost = costArray[level];
				break;
			case cConstants.AuxTurrets.MineDeployer:
				costArray = new int[11] {25,25,50,100,150,250,375,500,750,1250,2500};
				cost = costArray[level];
				break;
			case cConstants.AuxTurrets.MoneyGenerator:
				costArray = new int[11] {25,25,50,100,150,250,375,500,750,1250,2500};		
				cost = costArray[level];
				break;
			case cConstants.AuxTurrets.ChargeBeam:
				costArray = new int[11] {25,25,50,100,150,250,375,500,750,1250,2500};					
				cost = costArray[level];
				break;
			}
		}
		else
		{
			cost = 9999; // to prevent infinite upgrades
		}
		return cost;
	}
	
	public static string GetUpgradeText (cConstants.AuxTurrets auxTurret, int level)
	{
		string upgradeText = string.Empty;
		
		// This placeholder list is only read for its length of 11 before each case swaps in its
		// own descriptions.
		string[] textArray = new string[] {"Don't Own","Upgrade 1","Upgrade 2","Upgrade 3","Upgrade 4","Upgrade 5","Upgrade 6","Upgrade 7",
			"Upgrade 8","Upgrade 9","Upgrade 10"};
		
		// Index 0 reads Don't Own for every turret, pairing with cost index 0. Level 11 or more
		// shows Maxed, which pairs with the 9999 cost.
		if (level < textArray.Length)
		{
			switch (auxTurret)
			{
			case cConstants.AuxTurrets.HomingMissiles:
				// Entry n describes what upgrade level n adds. The trailing comma after the last
				// entry adds no element, so the table keeps 11 entries and stays aligned with the
				// cost table.
				textArray = new string[] {"Don't Own",
					"Increases firing range.",
					"Fires quicker.",
					"Increases damage.",
					"Fires an additional missile.",
					"Fires quicker.",
					"Increases damage and firing range.",
					"Fires an additional missile.",
					"Fires quicker.",
					"Fires an additional missile.",
					"Fires quicker, adds additional missile, increases damage and range.",
				};	
				upgradeText = textArray[level];
				break;
			case cConstants.AuxTurrets.MineDeployer:
				textArray = new string[] {"Don't Own",
					"Increases mine duration.",
					"Increases mine damage.",
					"Fires quicker.",
					"Mines now split into smaller mines.",
					"Increases mine damage.",
					"Fires quicker.",
					"Splits now spawn more mines.",
					"Increases mine damage.",
					"Fires quicker.",
					"Fires quicker, increases damage, mines split twice and last longer.",
				};
				upgradeText = textArray[level];
				break;
			case cConstants.AuxTurrets.MoneyGenerator:
				textArray = new string[] {"Don't Own",
					"Generates more credits and increases wave bonus.",
					"Generates quicker and increases wave bonus.",
					"Generates more credits, quicker and increases wave bonus.",
					"Generates more credits and increases wave bonus.",
					"Generates more credits, quicker and increases wave bonus.",				
					"Generates more credits, quicker and increases wave bonus.",
					"Generates more credits, quicker and increases wave bonus.",
					"Generates more credits, quicker and increases wave bonus.",
					"Generates more credits, quicker and increases wave bonus.",
					"Generates more credits, quicker and increases wave bonus.",
				};		
				upgradeText = textArray[level];	
				break;
			case cConstants.AuxTurrets.ChargeBeam:
				textArray = new string[] {"Don't Own",
					"Decreases charge speed and increases size.",
					"Increases damage and size.",
					"Fires quicker and increases size.",
					"Increases damage and size.",
					"Decreases charge speed and increases size.",
					"Fires quicker and increases size.",
					"Decreases charge speed and inreases size.",
					"Increases damage and size.",
					"Fires quicker and increases size.",
					"Fires quicker, increases damage, decreases charge speed and increases size.",
				};
				upgradeText = textArray[level];
				break;
			}
		}
		else 
		{
			upgradeText = "Maxed";
		}
		return upgradeText;
	}

	/// <summary>
	/// The names here don't follow the enum names: the charge beam maps to turret_plasma and the
	/// money generator to turret_coin.
	/// </summary>
	public static string GetIconName(cConstants.AuxTurrets auxTurret)
	{
		string iconName = string.Empty;		
		switch (auxTurret)
		{
		case cConstants.AuxTurrets.HomingMissiles:
			iconName = "turret_missiles";
			break;
		case cConstants.AuxTurrets.MineDeployer:
			iconName = "turret_mine";
			break;
		case cConstants.AuxTurrets.MoneyGenerator:
			iconName = "turret_coin";
			break;
		case cConstants.AuxTurrets.ChargeBeam:
			iconName = "turret_plasma";
			break;
		}
		return iconName;
	}
}
