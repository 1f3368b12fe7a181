/*
 * Stores how many numbered waypoint children a pattern object has.
 */
using UnityEngine;

public class PatternDef : MonoBehaviour
{
	public int waypointCount;
}
