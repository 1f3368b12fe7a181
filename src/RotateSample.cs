using UnityEngine;

public class RotateSample : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		//move time value and/or rotation.
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
