/*
 * Deactivates its GameObject in Awake when the flag for the current cConstants.platform is false.
 * Any other platform value, or a true flag, leaves the object active.
 */
using UnityEngine;

public class EnableByPlatform : MonoBehaviour {

	public bool enabledPaid = true;
	public bool enabledFree = true;
	public bool enabledWeb = true;

	void Awake () {
		switch( cConstants.platform )
		{
			case cConstants.Platform.free:
				if( enabledFree == false )
				{
					gameObject.SetActive( false );
				}
				break;
			case cConstants.Platform.paid:
				if( enabledPaid == false )
				{
					gameObject.SetActive( false );
				}
				break;
			case cConstants.Platform.web:
				if( enabledWeb == false )
				{
					gameObject.SetActive( false );
				}
				break;
		}
	}
}
