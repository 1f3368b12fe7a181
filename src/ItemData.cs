/*
 * Defines twenty-five pickup item types in a table indexed from 1, with slot 0 left null. Entries
 * 1 to 16 tie an item to an upgrade through the attribute field, using cConstants.Attributes.
 * Entries 17 to 25 instead set one amount field each: points, ammoAmount, repairAmount, bombAmount
 * or goldAmount. Every entry also has a name, a labelText and a prefab path under Items/.
 */
using UnityEngine;

public class ItemData
{
	/// <summary>
	/// Index 0 is never assigned and stays null. Ids run 1 to 25, and the enemy table's drop ids
	/// other than -1 (17 to 25) fall within this range.
	/// </summary>
	public ItemDef[] itemData = new ItemDef[26];
	public ItemData()
	{
		// Starts at 1, matching the 1-based ids.
		for(int i = 1; i < itemData.Length; i++)
		{
			itemData[i] = new ItemDef();
		}
		itemData[1].name = "Fire Rate";
		itemData[1].labelText = "Fire Rate Upgraded!";
		itemData[1].prefabPath = "Items/prefabUpgradeFireRate";
		// cConstants.Attributes also indexes the AttributeData table, so changing that enum's
		// members changes which upgrade each of entries 1 to 16 names.
		itemData[1].attribute = cConstants.Attributes.FireRate;
		
		itemData[2].name = "Max Health";
		itemData[2].labelText = "Max Health Upgraded!";
		itemData[2].prefabPath = "Items/prefabUpgradeMaxHealth";
		itemData[2].attribute = cConstants.Attributes.MaxHealth;
		
		itemData[3].name = "Accuracy";
		itemData[3].labelText = "Accuracy Upgraded!";
		itemData[3].prefabPath = "Items/prefabUpgradeAccuracy";
		itemData[3].attribute = cConstants.Attributes.Accuracy;
		
		itemData[4].name = "Damage";
		itemData[4].labelText = "Damage Upgraded!";
		itemData[4].prefabPath = "Items/prefabUpgradeDamage";
		itemData[4].attribute = cConstants.Attributes.Damage;
		
		itemData[5].name = "Reload Rate";
		itemData[5].labelText = "Reload Rate Upgraded!";
		itemData[5].prefabPath = "Items/prefabUpgradeReloadRate";
		itemData[5].attribute = cConstants.Attributes.ReloadRate;
		
		itemData[6].name = "Max Ammo";
		itemData[6].labelText = "Max Ammo Upgraded!";
		itemData[6].prefabPath = "Items/prefabUpgradeMaxAmmo";
		itemData[6].attribute = cConstants.Attributes.MaxAmmo;
		
		itemData[7].name = "Bullet Speed";
		itemData[7].labelText = "Bullet Speed Upgraded!";
		itemData[7].prefabPath = "Items/prefabUpgradeBulletSpeed";
		itemData[7].attribute = cConstants.Attributes.BulletSpeed;
		
		itemData[8].name = "Num Shots";
		itemData[8].labelText = "Shots Upgraded!";
		itemData[8].prefabPath = "Items/prefabUpgradeNumShots";
		itemData[8].attribute = cConstants.Attributes.NumShots;
		
		itemData[9].name = "Auto Fire";
		itemData[9].labelText = "Autofire Upgraded!";
		itemData[9].prefabPath = "Items/prefabUpgradeAutofire";
		itemData[9].attribute = cConstants.Attributes.Autofire;
		
		itemData[10].name = "Pierce";
		itemData[10].labelText = "Pierce Upgraded!";
		itemData[10].prefabPath = "Items/prefabUpgradePierce";
		itemData[10].attribute = cConstants.Attributes.Pierce;
		
		itemData[11].name = "Range";
		itemData[11].labelText = "Range Upgraded!";
		itemData[11].prefabPath = "Items/prefabUpgradeRange";
		itemData[11].attribute = cConstants.Attributes.Range;
		
		itemData[12].name = "Auto Repair";
		itemData[12].labelText = "Auto Repair Upgraded!";
		itemData[12].prefabPath = "Items/prefabUpgradeAutoRepair";
		itemData[12].attribute = cConstants.Attributes.AutoRepair;
		
		itemData[13].name = "Bomb Power";
		itemData[13].labelText = "Bomb Power Upgraded!";
		itemData[13].prefabPath = "Items/prefabUpgradeBombPower";
		itemData[13].attribute = cConstants.Attributes.BombPower;
		
		itemData[14].name = "Crit Hit";
		itemData[14].labelText = "Crit Hit Upgraded!";
		itemData[14].prefabPath = "Items/prefabUpgradeCritHit";
		itemData[14].attribute = cConstants.Attributes.CritHit;
		
		itemData[15].name = "Point Multiplier";
		itemData[15].labelText = "Point Multiplier Upgraded!";
		itemData[15].prefabPath = "Items/prefabUpgradePointMultiplier";
		itemData[15].attribute = cConstants.Attributes.PointMultiplier;
		
		itemData[16].name = "Expansion Slots";
		itemData[16].labelText = "Expansion Slots Upgraded!";
		itemData[16].prefabPath = "Items/prefabUpgradeExpansionSlots";
		// The name and label read Expansion Slots, but the enum member is TurretSlots.
		// AttributeData gives that member the same display name.
		itemData[16].attribute = cConstants.Attributes.TurretSlots;
		
		
		itemData[17].name = "Small Points";
		itemData[17].labelText = "Small Points";
		itemData[17].prefabPath = "Items/prefabItemPointsSmall";
		// From here on no attribute is set. Small entries give 15 (10 for cash), while big ones
		// give 1000 points, 50 ammo, 50 repair or 100 gold.
		itemData[17].points = 15;
		
		itemData[18].name = "Small Ammo";
		itemData[18].labelText = "Small Ammo";
		itemData[18].prefabPath = "Items/prefabItemAmmoSmall";
		itemData[18].ammoAmount = 15;
		
		itemData[19].name = "Small Repair";
		itemData[19].labelText = "Small repair";
		itemData[19].prefabPath = "Items/prefabItemRepairSmall";
		itemData[19].repairAmount = 15;


		itemData[20].name = "Big Points";
		itemData[20].labelText = "Big Points!";
		itemData[20].prefabPath = "Items/prefabItemPointsBig";
		itemData[20].points = 1000;
		
		itemData[21].name = "Big Ammo";
		itemData[21].labelText = "Big Ammo!";
		itemData[21].prefabPath = "Items/prefabItemAmmoBig";
		itemData[21].ammoAmount = 50;
		
		itemData[22].name = "Big Repair";
		itemData[22].labelText = "Big Repair!";
		itemData[22].prefabPath = "Items/prefabItemRepairBig";
		itemData[22].repairAmount = 50;
		
		itemData[23].name = "Bomb";
		itemData[23].labelText = "Bomb";
		itemData[23].prefabPath = "Items/prefabItemBomb";
		// The only entry that sets bombAmount.
		itemData[23].bombAmount = 1;


		itemData[24].name = "Small Cash";
		itemData[24].labelText = "Small Cash";
		itemData[24].prefabPath = "Items/prefabItemCashSmall";
		itemData[24].goldAmount = 10;

		itemData[25].name = "Big Cash";
		itemData[25].labelText = "Big Cash";
		itemData[25].prefabPath = "Items/prefabItemCashBig";
		itemData[25].goldAmount = 100;
	}
}
