/*
 * Holds one upgradeable attribute: its current and maximum level, its store name, description and
 * icon, the wave it unlocks after, and arrays of per-level costs and values.
 */
using UnityEngine;

public class AttributeDef
{
	public int level;
	public int maxLevel;

	public string name;
	public string description;
	
	public UISprite icon;
		
	public int appearsAfterWave;
	public int storeIndex;
	
	public int[] upgradeCosts = new int[4];
	public float[] levelValues = new float[5];
	
	public AttributeDef()
	{
		level = 0;
		maxLevel = 4;
		
		name = "Name";
		description = "Description";
		
		upgradeCosts = new int[4];
		
		levelValues = new float[5];
		
		appearsAfterWave = 0;
		storeIndex = 1;
	}
}
