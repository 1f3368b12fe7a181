using UnityEngine;

public class InputDisableOnUIHover : MonoBehaviour 
{
	private TurretController _turretController;

	// Use this for initialization
	void Awake () 
	{
		_turretController = GetComponent<TurretController>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While the pointer is over an NGUI widget, turret aiming and firing stop, so clicks on
		// the UI do not shoot.
		if( UICamera.hoveredObject )
		{
			_turretController.canInteractBattle = false;
		}
		else
		{
			_turretController.canInteractBattle = true;
		}
	}
}
