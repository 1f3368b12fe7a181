/*
 * Pairs a statistic enum with a display name and an integer count that starts at zero.
 */
using UnityEngine;

public class StatisticDef
{	    
	public cConstants.Statistics statEnum;
	public string name;
	public int value;
	
	public StatisticDef()
	{
		statEnum = cConstants.Statistics.None;
		name = "StatDefName";
		value = 0;
	}
}
