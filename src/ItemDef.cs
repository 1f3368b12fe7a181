/*
 * Holds one pickup item: its name, label and prefab, an attribute it affects, and the points,
 * repair, ammo, bombs and gold it grants, all zero by default.
 */
using UnityEngine;

public class ItemDef
{
	public string name;
	public string labelText;
	public string prefabPath;
	public cConstants.Attributes attribute;
	public int points;
	public int repairAmount;
	public int ammoAmount;
	public int bombAmount;
	public int goldAmount;
	
	public ItemDef()
	{
		name = string.Empty;
		labelText = "Item Desc";
		prefabPath = string.Empty;
		attribute = cConstants.Attributes.None;
		points = 0;
		repairAmount = 0;
		ammoAmount = 0;
		bombAmount = 0;
		goldAmount = 0;
	}
}
