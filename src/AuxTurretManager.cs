/*
 * Manages a fixed set of two auxiliary turret slots. For each slot it keeps a scene anchor (found
 * by name in Awake), the spawned turret object and the turret type. Placing a turret first clears
 * whatever holds that slot, then instantiates the type's prefab at the anchor. The empty-slot
 * queries only look at the smaller of the slot count and the player's TurretSlots attribute, so
 * slots beyond the player's allowance never count as free.
 */
using UnityEngine;
using System.Collections.Generic;

public class AuxTurretManager : MonoBehaviour
{
	private GameObject[] slotPositions;
	private GameObject[] slotObjects;
	private cConstants.AuxTurrets[] slotContentType;
	private int slotCount = 2;
	[HideInInspector]
	public int maxLevel = 10;
	
	private void Awake()
	{
		slotPositions = new GameObject[slotCount];
		slotObjects = new GameObject[slotCount];
		slotContentType = new cConstants.AuxTurrets[slotCount];
		
		if (slotContentType.Length > 0)
		{
			for (int i = 0; i < slotContentType.Length; i++)
			{
				// Anchors are named by the slot constant plus the index, for example the constant
				// followed by "1" for slot 1. The anchor must exist in the scene before
				// SetActiveTurret places a turret there.
				string slotString = cConstants.AUXTURRETSLOT + i.ToString();
				
				slotContentType[i] = cConstants.AuxTurrets.None;
				slotPositions[i] = GameObject.Find(slotString);
			}
		}
		else
		{
			Debug.LogError("Warning! There are no turret slots defined.");
		}
	}
	
	public void SetActiveTurret(int slotIndex, cConstants.AuxTurrets auxTurret)
	{
		// Clearing first destroys any turret already in the slot, so a replacement never leaves
		// two objects there. On an empty slot it only logs.
		RemoveActiveTurret(slotIndex);
		slotObjects[slotIndex] = (GameObject)Instantiate(Resources.Load(TurretDataValues.GetPrefabPath(auxTurret)), slotPositions[slotIndex].transform.position, Quaternion.identity);
		slotContentType[slotIndex] = auxTurret;
	}
	
	public void RemoveActiveTurret(int slotIndex)
	{
		if (GetActiveTurret(slotIndex) != cConstants.AuxTurrets.None)
		{
			Destroy(slotObjects[slotIndex]);
			// This has to run before the slot is reset to None on the next line, because
			// GetActiveTurret reads the type still stored in the slot.
			BattleManager.battleManager.player.SetAuxTurretLevel(GetActiveTurret (slotIndex), -1);
			slotContentType[slotIndex] = cConstants.AuxTurrets.None;
		}
		else
		{
			Debug.Log("Warning: There were no turrets to remove.");
		}
	}
	
	public int GetPlayerSlots()
	{
		//Get the current player slot count
		return (int)BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.TurretSlots, false);
	}
	
	public cConstants.AuxTurrets GetActiveTurret(int slotIndex)
	{
		return slotContentType[slotIndex];
	}
	
	public GameObject GetTurretGameObject(cConstants.AuxTurrets auxTurret)
	{
		// If several slots hold the same type, the lowest-numbered one wins.
		if (FindTurretInSlot (auxTurret) != -1)
		{
			return slotObjects[FindTurretInSlot (auxTurret)];
		}
		
		return null;
	}
	
	public int FindTurretInSlot(cConstants.AuxTurrets auxTurret)
	{
		for (int i= 0; i < slotCount; i++)
		{
			if (slotContentType[i] == auxTurret)
			{
				return i;
			}
		}
		
		return -1;
	}
	
	public int GetAccruedCost(cConstants.AuxTurrets auxTurret, int level)
	{
		int cost = 0;
		
		// The loop sums costs for levels 0 through level inclusive. For example, level 2 adds
		// GetUpgradeCost for 0, 1 and 2.
		for (int i = 0; i < level + 1; i++)
		{
			cost += TurretDataValues.GetUpgradeCost(auxTurret, i);
		}
		
		return cost;
	}
	
	public List<int> GetEmptySlots()
	{
		// If the player has 3 slots, only 2 exist here, so the loop stops at 2. With 1 slot, only
		// slot 0 is checked.
		int maxSlotCount = Mathf.Min(slotCount, GetPlayerSlots());
		
		List<int> emptySlots = new List<int>();

		//We only need to check the player's slots here as well.
		for (int i = 0; i < maxSlotCount; i++)
		{
			if (GetActiveTurret(i) == cConstants.AuxTurrets.None)
			{
				emptySlots.Add(i);
			}
		}
		
		return emptySlots;
	}
	
	public int GetFirstEmptySlot()
	{
		// Capped at slotCount, as in GetEmptySlots.
		for (int i = 0; i < Mathf.Min(slotCount, GetPlayerSlots()); i++)
		{
			if (GetActiveTurret(i) == cConstants.AuxTurrets.None)
			{
				return i;
			}
		}
		
		// -1 means no free slot within the player's allowance.
		return -1;
	}
}
