using UnityEngine;

public class DisableIfIOS : MonoBehaviour 
{
	/// <summary>
	/// The flag is never read, so it has no effect.
	/// </summary>
	public bool disableIfIOS;

	// Use this for initialization
	void Awake () 
	{
	}
}
