using UnityEngine;
using System.Collections.Generic;

public class EnemyManager : MonoBehaviour
{
	//List of patterns
	public List<MovementPattern> movementPatterns = new List<MovementPattern>();
	public List<MovementPattern> movementPatternsMirrored = new List<MovementPattern>();
	public List<MovementPattern> movementPatternsReversed = new List<MovementPattern>();
	
	private void Awake()
	{
		#region Find paths
		// Patterns must be named Pattern0 up to the count minus one; a gap in the numbering would
		// break Find.
		int foundPatterns = GameObject.FindGameObjectsWithTag("Pattern").Length;
		
		for (int i = 0; i < foundPatterns; i++)
		{
			GameObject childObj;
			Vector3 waypointPosition;
			
			childObj = GameObject.Find("Pattern" + i.ToString());
			
			movementPatterns.Add(new MovementPattern());
			movementPatternsReversed.Add(new MovementPattern());
			movementPatternsMirrored.Add(new MovementPattern());
			
			movementPatterns[i].pattern = childObj;
			
			int waypointCount = movementPatterns[i].pattern.GetComponent<PatternDef>().waypointCount;
			
			for (int j = 0; j < waypointCount; j++)
			{
				waypointPosition = childObj.transform.FindChild("Waypoint" + j.ToString()).transform.position;
				//Add it to the list
				movementPatterns[i].waypoints.Add(waypointPosition);
				// Vector3 is a struct, so each list holds its own copy and can be changed apart
				// from the others.
				movementPatternsReversed[i].waypoints.Add(waypointPosition);
				movementPatternsMirrored[i].waypoints.Add(waypointPosition);
			}
			
			// Reversing walks the same path from its last waypoint to its first.
			movementPatternsReversed[i].waypoints.Reverse();
			
			for (int j = 0; j < movementPatternsMirrored[i].waypoints.Count; j++)
			{
				// Mirroring about x = 0: a point at x 12 moves to x -12, with y and z kept.
				movementPatternsMirrored[i].waypoints[j] = new Vector3(movementPatternsMirrored[i].waypoints[j].x * -1, movementPatternsMirrored[i].waypoints[j].y, movementPatternsMirrored[i].waypoints[j].z);
			}
		}
		#endregion
	}
	
	//We require an enemyID for this, if there is none, return null
	//If the Vector3 is the default value (".zero"), use custom code to get a valid spawn position
	public GameObject SpawnEnemy(int enemyID, Vector3 pos = default(Vector3))
	{
		// IDs 0 and below spawn nothing and leave the counts untouched.
		if (enemyID > 0)
		{
			//if the vector pos is the default...
			if (pos == default(Vector3))
			{
				pos = new Vector3(0, 0, 0);
				
				pos.x = Random.Range(BattleManager.battleManager.GetSpawnWidth()[0], BattleManager.battleManager.GetSpawnWidth()[1]);
				pos.z = BattleManager.battleManager.GetSpawnStartEnd()[0];
			}
			
			//Adjust the position to the aligner distance
			pos.y = BattleManager.battleManager.GetSpawnHeight();
			
			// Both counters go up before the object is created.
			BattleManager.battleManager.waveSystem.ModifyEnemyCounts(1);
			BattleManager.battleManager.waveSystem.ModifyActiveWaveEnemies(1);
			
			return (GameObject)Instantiate(Resources.Load (BattleManager.battleManager.enemyData.enemyData[enemyID].prefabPath), pos, Quaternion.identity);
		}
		
		return null;
	}
	
	public Transform[] GetPatternWaypoints(string pattern)
	{
		GameObject parent = GameObject.Find(pattern);
		List<Transform> waypoints = new List<Transform>();
		
		for (int i = 0; i < parent.GetComponent<PatternDef>().waypointCount; i++)
		{
			GameObject go = parent.transform.FindChild("Waypoint" + i.ToString()).gameObject;
			waypoints.Add(go.transform);
		}
		
		return waypoints.ToArray();
	}
	
	public Transform[] CreateCustomPattern(Vector3[] coords)
	{
		List<Transform> newPattern = new List<Transform>();
		
		for (int i = 0; i < coords.Length; i++)
		{
			// Each new GameObject stays in the scene; the caller owns it and must destroy it.
			GameObject go = new GameObject();
			go.transform.position = coords[i];
			
			newPattern.Add(go.transform);
		}
		
		return newPattern.ToArray();
	}
	
	public void KillEnemies()
	{
		GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		if (allEnemies.Length > 0)
		{
			foreach (GameObject go in allEnemies)
			{
				Destroy(go);
			}
		}
	}
	
	public List<GameObject> GetAllEnemiesInRange(Vector3 position, float radius)
	{
		//This gets all colliders in the active context and within the 
		//spherical (zone) radius centered around the position
		Collider[] hits = Physics.OverlapSphere(position, radius);
		
		//Make a small list of enemy gameObjects
		List<GameObject> enemies = new List<GameObject>();
		
		//If we have collisions at all...
		if (hits.Length > 0)
		{
			//We need to see these enemies
			foreach (Collider c in hits)
			{
				//Check the tags on the collision and organize them
				if (c.tag == "Enemy")
				{
					enemies.Add(c.transform.gameObject);
				}
			}
		}
		
		return enemies;
	}
	
	public GameObject GetEnemyTargetInRange(Vector3 position, float radius)
	{
		//This gets all colliders in the active context and within the 
		//spherical (zone) radius centered around the position
		Collider[] hits = Physics.OverlapSphere(position, radius);
		
		List<GameObject> enemies = new List<GameObject>();	
		
		GameObject enemyTarget;
		
		if (hits.Length > 0)
		{
			//We need to see these enemies
			foreach (Collider c in hits)
			{
				//Check the tags on the collision and organize them
				if (c.tag == "Enemy")
				{
					enemies.Add(c.transform.gameObject);
				}
			}
		}
		
		if (enemies.Count > 0)
		{
			// The integer Range has an exclusive upper bound, so any enemy in the list may be
			// chosen at random.
			enemyTarget = enemies[Random.Range (0, enemies.Count)];
			
			return enemyTarget;
		}
		
		return null;
	}
	
	public class MovementPattern
	{
		public GameObject pattern;
		public List<Vector3> waypoints = new List<Vector3>();
	}
}
