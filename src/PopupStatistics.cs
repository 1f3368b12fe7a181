/*
 * Builds the statistics popup by instantiating one row prefab per statistic index, passing each
 * its statistic, and laying out the grid once all rows exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupStatistics : MonoBehaviour {
	public GameObject prefabStatCmp;
	private UIGrid _panelStatistics;
	
	List<GameObject> statCmps = new List<GameObject>();
	
	void Awake()
	{
		_panelStatistics = transform.FindChild("panelStats").GetComponent<UIGrid>();
	}
	
	void Start()
	{
		//build the component list
		BuildList();
	}
	
	GameObject BuildComponent(cConstants.Statistics statistic)
	{
		GameObject obj;

		obj = (GameObject)Instantiate(prefabStatCmp);
		obj.transform.parent = _panelStatistics.transform;
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.position = new Vector3(0,0,0);
		
		//Pass values to StatisticCmp
		obj.GetComponent<StatisticCmp>().SetContents(statistic);

		return obj;
	}
	
	public void BuildList()
	{	
		for (int i = 0; i < cConstants.statisticCount; i++)
		{
			// Casting the loop index to the enum assumes statistics are numbered 0 to
			// statisticCount-1.
			statCmps.Add(BuildComponent((cConstants.Statistics)i));
		}
		
		_panelStatistics.Reposition();
	}
}
