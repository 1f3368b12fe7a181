using UnityEngine;

public class ScrollingLabel : MonoBehaviour 
{

	public float scroll = 0.05f;
	public float duration = 1.5f;
	private float timer;

	// Use this for initialization
	void Awake () 
	{
		timer = 0;
		StartCoroutine( ZalriRel.Effects.FadeOut( gameObject, duration ) );
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Unscaled by the game clock, so the label keeps moving and expires even when the game is
		// paused.
		timer += Time.deltaTime;
	
		transform.Translate( new Vector3( 0, scroll * Time.deltaTime ), transform );

		// Removed once the fade duration is over.
		if( timer > duration )
		{
			Destroy( gameObject );
		}
	}
}
