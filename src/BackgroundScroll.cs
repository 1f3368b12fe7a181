/*
 * Scrolls a renderer's main texture offset over time to make a repeating, moving background. Start
 * copies the material's current offset into offsetX and offsetY. Update advances both by the
 * shared Clock's delta time, holds them within about ±1 and writes them back. IncreaseSpeed lets
 * other code change the vertical speed. While the Clock is paused the offset stays where it is.
 */
using UnityEngine;

public class BackgroundScroll : MonoBehaviour 
{
	public float scrollSpeed = -0.25f;
	public float sideScrollSpeed;
	public float alpha = 1.0f;
	public float offsetX;
	public float offsetY;

	// Use this for initialization
	void Start () {
		offsetX = renderer.material.mainTextureOffset.x;
		offsetY = renderer.material.mainTextureOffset.y;
	}
	
	void Update ()
	{
		if( !Clock.clock.isPaused )
		{
			offsetX += Clock.clock.deltaTime * sideScrollSpeed;
			offsetY += Clock.clock.deltaTime * scrollSpeed;
			
			// The offset wraps above 1, and below -1 for the default negative speed.
			if( offsetX > 1.0f )
			{
				// Taking off a whole unit changes nothing on screen for a repeating texture, but
				// it stops the value from growing without bound. For example, 1.03 becomes 0.03.
				offsetX--;
			}
			
			if( offsetY > 1.0f )
			{
				offsetY--;
			}
			
			if( offsetY < -1.0f )
			{
				offsetY++;
			}
			
			renderer.material.mainTextureOffset = new Vector2( offsetX, offsetY );
		}
	}

	public void IncreaseSpeed( float val )
	{
		scrollSpeed += val;
		// Adding can push the speed upward, but it never goes past 0.5.
		scrollSpeed = Mathf.Min( scrollSpeed, 0.5f );
	}
}
