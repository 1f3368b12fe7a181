/*
 * Builds the table of upgradeable attributes: one AttributeDef per slot, in an array sized by
 * cConstants.attributeCount and indexed by casting cConstants.Attributes members to int. The
 * constructor first gives every slot a fresh AttributeDef. It then writes each attribute's display
 * text, upgrade prices and per-level values, plus optional wave and store settings. Finally it
 * derives maxLevel from the level values and resets level to 0. The order matters, because the
 * per-attribute assignments need the slots created first, and the last loop reads levelValues,
 * which must already be set.
 */
using UnityEngine;

public class AttributeData
{
	/// <summary>
	/// Indexed by (int)cConstants.Attributes, so every enum member used below must convert to an
	/// index under cConstants.attributeCount, or the assignment throws IndexOutOfRangeException.
	/// </summary>
	public AttributeDef[] attributeData = new AttributeDef[cConstants.attributeCount];
	
	public AttributeData()
	{
		// Every slot gets an object before any field is written, so a slot not configured below
		// still holds a default AttributeDef rather than null.
		for (int i = 0; i < attributeData.Length; i++)
		{
			attributeData[i] = new AttributeDef();
		}
		attributeData[(int)cConstants.Attributes.FireRate].name = "Fire Rate";
		attributeData[(int)cConstants.Attributes.FireRate].description = "Increases rate of fire";
		// Each attribute in this table lists one fewer cost than level values, so cost i sits
		// between levelValues[i] and levelValues[i+1]. On this common price curve, buying all five
		// levels costs 15+75+375+1500+3750 = 5715, with each step 5, 5, 4 and then 2.5 times the
		// one before.
		attributeData[(int)cConstants.Attributes.FireRate].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		// These values fall as the level rises, from 0.5 at level 0 to 0.1 at level 5, so a higher
		// level gives a smaller number here. Reload Rate and Auto Repair also descend.
		attributeData[(int)cConstants.Attributes.FireRate].levelValues = new float[]  {0.5f, 0.42f, 0.34f, 0.26f, 0.18f, 0.1f 	};
		
		attributeData[(int)cConstants.Attributes.MaxHealth].name = "Max Health";
		attributeData[(int)cConstants.Attributes.MaxHealth].description = "Increases ships max health";
		attributeData[(int)cConstants.Attributes.MaxHealth].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		// Earlier steps add 30, but the last jumps 80 (270 to 350). Damage, Reload Rate, Max Ammo
		// and Bomb Power likewise end on a larger final step.
		attributeData[(int)cConstants.Attributes.MaxHealth].levelValues = new float[] { 150, 180, 210, 240, 270, 350 };
		attributeData[(int)cConstants.Attributes.MaxHealth].appearsAfterWave = 4;
		
		attributeData[(int)cConstants.Attributes.Accuracy].name = "Accuracy";
		attributeData[(int)cConstants.Attributes.Accuracy].description = "Decreases deviation of laser";
		attributeData[(int)cConstants.Attributes.Accuracy].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		// Every level holds the same value 1, so buying levels leaves this number unchanged. Range
		// does the same with 115, and both also get storeIndex -1.
		attributeData[(int)cConstants.Attributes.Accuracy].levelValues = new float[] { 1, 1, 1, 1, 1, 1 };
		attributeData[(int)cConstants.Attributes.Accuracy].appearsAfterWave = 3;
		// storeIndex is assigned only on some entries: -1 here and on Range and Point Multiplier,
		// and 2 on every single-cost entry. The rest keep AttributeDef's default.
		attributeData[(int)cConstants.Attributes.Accuracy].storeIndex = -1;
		
		attributeData[(int)cConstants.Attributes.Damage].name = "Damage";
		attributeData[(int)cConstants.Attributes.Damage].description = "Enemies take more damage";
		attributeData[(int)cConstants.Attributes.Damage].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.Damage].levelValues = new float[] { 9, 12, 15, 18, 21, 25 };		
		

		attributeData[(int)cConstants.Attributes.ReloadRate].name = "Reload Rate";
		attributeData[(int)cConstants.Attributes.ReloadRate].description = "Decreases reload times";
		attributeData[(int)cConstants.Attributes.ReloadRate].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.ReloadRate].levelValues = new float[] { 2f, 1.9f, 1.8f, 1.7f, 1.6f, 1.4f };
		// appearsAfterWave is set only where assigned. Fire Rate, Damage, Multi-Shot, Range and
		// several others keep AttributeDef's default.
		attributeData[(int)cConstants.Attributes.ReloadRate].appearsAfterWave = 2;
		
		attributeData[(int)cConstants.Attributes.MaxAmmo].name = "Ammo";
		attributeData[(int)cConstants.Attributes.MaxAmmo].description = "Increases max ammo";
		attributeData[(int)cConstants.Attributes.MaxAmmo].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.MaxAmmo].levelValues = new float[] { 50, 75, 100, 125, 150, 200 };
		attributeData[(int)cConstants.Attributes.MaxAmmo].appearsAfterWave = 2;
		
		attributeData[(int)cConstants.Attributes.BulletSpeed].name = "Speed";
		attributeData[(int)cConstants.Attributes.BulletSpeed].description = "Increases speed of lasers";
		attributeData[(int)cConstants.Attributes.BulletSpeed].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.BulletSpeed].levelValues = new float[] { 50, 75, 100, 125, 150, 175 };
		attributeData[(int)cConstants.Attributes.BulletSpeed].appearsAfterWave = 3;
		
		attributeData[(int)cConstants.Attributes.NumShots].name = "Multi-Shot";
		attributeData[(int)cConstants.Attributes.NumShots].description = "Increases number of lasers fired";
		// A steeper curve with the same 5, 5, 4, 2.5 ratios: 50, 250, 1250, 5000 and 12500,
		// totalling 19050 for all five levels.
		attributeData[(int)cConstants.Attributes.NumShots].upgradeCosts = new int[] { 50, 250, 1250, 5000, 12500 };
		// Values step by one per level, so reaching maxLevel 5 gives 6.
		attributeData[(int)cConstants.Attributes.NumShots].levelValues = new float[] { 1, 2, 3, 4, 5, 6 };
		
		attributeData[(int)cConstants.Attributes.Range].name = "Range";
		attributeData[(int)cConstants.Attributes.Range].description = "Increases laser travel distance";
		attributeData[(int)cConstants.Attributes.Range].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.Range].levelValues = new float[] { 115, 115, 115, 115, 115, 115 };
		attributeData[(int)cConstants.Attributes.Range].storeIndex = -1;
		
		attributeData[(int)cConstants.Attributes.Autofire].name = "Autofire";
		attributeData[(int)cConstants.Attributes.Autofire].description = "Adds rapid fire ability";
		// A single cost buys the one level: value 0 without it, 1 with it.
		attributeData[(int)cConstants.Attributes.Autofire].upgradeCosts = new int[] { 25 };
		attributeData[(int)cConstants.Attributes.Autofire].levelValues = new float[] { 0, 1 };
		attributeData[(int)cConstants.Attributes.Autofire].storeIndex = 2;
		
		attributeData[(int)cConstants.Attributes.Pierce].name = "Pierce";
		attributeData[(int)cConstants.Attributes.Pierce].description = "Lasers travel through enemies";
		// Same ratios starting from 25, so all five levels cost 25+125+625+2500+6250 = 9525.
		attributeData[(int)cConstants.Attributes.Pierce].upgradeCosts = new int[] { 25, 125, 625, 2500, 6250 };
		attributeData[(int)cConstants.Attributes.Pierce].levelValues = new float[] { 0, 1, 2, 3, 4, 5 };
		attributeData[(int)cConstants.Attributes.Pierce].appearsAfterWave = 5;
		
		attributeData[(int)cConstants.Attributes.AutoRepair].name = "Auto Repair";
		attributeData[(int)cConstants.Attributes.AutoRepair].description = "Automatically repairs the starship";
		attributeData[(int)cConstants.Attributes.AutoRepair].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		// Falls from 3 to 0.25 across the six levels. The last step drops 0.75, where each earlier
		// one drops 0.5.
		attributeData[(int)cConstants.Attributes.AutoRepair].levelValues = new float[] { 3, 2.5f, 2f, 1.5f, 1f, 0.25f };
		attributeData[(int)cConstants.Attributes.AutoRepair].appearsAfterWave = 4;
		
		attributeData[(int)cConstants.Attributes.BombPower].name = "Bomb Power";
		attributeData[(int)cConstants.Attributes.BombPower].description = "Increases bomb damage";
		attributeData[(int)cConstants.Attributes.BombPower].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.BombPower].levelValues = new float[] { 5,  10, 15, 20, 25, 35 };
		attributeData[(int)cConstants.Attributes.BombPower].appearsAfterWave = 7;
		
		attributeData[(int)cConstants.Attributes.CritHit].name = "Crit Hit";
		attributeData[(int)cConstants.Attributes.CritHit].description = "Increases chance for extra damage";
		attributeData[(int)cConstants.Attributes.CritHit].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.CritHit].levelValues = new float[] { 0, 2, 4, 6, 8, 10 };
		attributeData[(int)cConstants.Attributes.CritHit].appearsAfterWave = 8;
		
		attributeData[(int)cConstants.Attributes.PointMultiplier].name = "Point Multiplier";
		attributeData[(int)cConstants.Attributes.PointMultiplier].description = "Increases max point multiplier";
		attributeData[(int)cConstants.Attributes.PointMultiplier].upgradeCosts = new int[] { 15, 75, 375, 1500, 3750 };
		attributeData[(int)cConstants.Attributes.PointMultiplier].levelValues = new float[] { 1f, 2f, 3f, 4f, 5f, 6f };
		attributeData[(int)cConstants.Attributes.PointMultiplier].storeIndex = -1;
		
		attributeData[(int)cConstants.Attributes.TurretSlots].name = "Expansion Slots";
		attributeData[(int)cConstants.Attributes.TurretSlots].description = "Unlocks auxiliary turret slots";
		// Two costs and three values, so the final loop gives maxLevel 2. Side Cannons below has
		// the same 100 and 500 shape.
		attributeData[(int)cConstants.Attributes.TurretSlots].upgradeCosts = new int[] { 100, 500 };
		attributeData[(int)cConstants.Attributes.TurretSlots].levelValues = new float[] { 0, 1, 2 };
		attributeData[(int)cConstants.Attributes.TurretSlots].appearsAfterWave = 5;
		
		attributeData[(int)cConstants.Attributes.SideCannons].name = "Side Cannons";
		attributeData[(int)cConstants.Attributes.SideCannons].description = "Adds an extra cannon to your turret";
		attributeData[(int)cConstants.Attributes.SideCannons].upgradeCosts = new int[] { 100, 500 };
		attributeData[(int)cConstants.Attributes.SideCannons].levelValues = new float[] { 0, 1, 2 };
		attributeData[(int)cConstants.Attributes.SideCannons].appearsAfterWave = 6;
		
		attributeData[(int)cConstants.Attributes.ExtraBombSlot].name = "Extra Bomb Slot";
		attributeData[(int)cConstants.Attributes.ExtraBombSlot].description = "Adds an extra bomb slot";
		attributeData[(int)cConstants.Attributes.ExtraBombSlot].upgradeCosts = new int[] { 250 };
		attributeData[(int)cConstants.Attributes.ExtraBombSlot].levelValues = new float[] { 0, 1 };
		attributeData[(int)cConstants.Attributes.ExtraBombSlot].storeIndex = 2;
		
		attributeData[(int)cConstants.Attributes.KillShot].name = "Kill Shot";
		attributeData[(int)cConstants.Attributes.KillShot].description = "Critical hits now instantly kill enemies";
		attributeData[(int)cConstants.Attributes.KillShot].upgradeCosts = new int[] { 5000 };
		attributeData[(int)cConstants.Attributes.KillShot].levelValues = new float[] { 0, 1 };
		attributeData[(int)cConstants.Attributes.KillShot].storeIndex = 2;
		
		attributeData[(int)cConstants.Attributes.ExplosiveRounds].name = "Explosive Rounds";
		attributeData[(int)cConstants.Attributes.ExplosiveRounds].description = "Chance for bomb to ignite on contact";
		attributeData[(int)cConstants.Attributes.ExplosiveRounds].upgradeCosts = new int[] { 2500 };
		attributeData[(int)cConstants.Attributes.ExplosiveRounds].levelValues = new float[] { 0, 1 };
		attributeData[(int)cConstants.Attributes.ExplosiveRounds].storeIndex = 2;
		
		attributeData[(int)cConstants.Attributes.HyperBlasters].name = "Hyper Blasters";
		attributeData[(int)cConstants.Attributes.HyperBlasters].description = "Increases your attack speed greatly";
		attributeData[(int)cConstants.Attributes.HyperBlasters].upgradeCosts = new int[] { 5000 };
		// Level 0 holds 1 rather than 0 here and on Super Side Cannons. The unbought value is
		// therefore 1, and the one purchase moves it to 1.25 (2 for Super Side Cannons).
		attributeData[(int)cConstants.Attributes.HyperBlasters].levelValues = new float[] { 1f, 1.25f };
		attributeData[(int)cConstants.Attributes.HyperBlasters].storeIndex = 2;
		
		attributeData[(int)cConstants.Attributes.MegaSpread].name = "Mega Spread";
		attributeData[(int)cConstants.Attributes.MegaSpread].description = "Increases spread of bullets";
		attributeData[(int)cConstants.Attributes.MegaSpread].upgradeCosts = new int[] { 5000 };
		attributeData[(int)cConstants.Attributes.MegaSpread].levelValues = new float[] { 0, 1 };
		attributeData[(int)cConstants.Attributes.MegaSpread].storeIndex = 2;
		
		
		attributeData[(int)cConstants.Attributes.SuperSideCannons].name = "Super Side Cannons";
		attributeData[(int)cConstants.Attributes.SuperSideCannons].description = "Double the damage and speed";
		attributeData[(int)cConstants.Attributes.SuperSideCannons].upgradeCosts = new int[] { 2500 };
		attributeData[(int)cConstants.Attributes.SuperSideCannons].levelValues = new float[] { 1, 2 };
		attributeData[(int)cConstants.Attributes.SuperSideCannons].storeIndex = 2;

		// This loop must run after every entry is configured, because it reads levelValues.Length
		// from each slot. An attribute added to the enum needs its levelValues assigned above
		// before this point.
		for (int i = 0; i < attributeData.Length; i++)
		{
			// maxLevel is the number of purchasable levels. With six level values it is 5, and
			// with {0, 1} it is 1. With a single value the Max floor still gives 1 rather than 0.
			attributeData[i].maxLevel = Mathf.Max(1, attributeData[i].levelValues.Length - 1);
			
			// Every attribute starts at level 0, which pairs with levelValues[0], for example 0.5
			// for Fire Rate or 150 for Max Health.
			attributeData[i].level=0;
		}
	}
}
