/*
 * On Awake, scales the object uniformly by cConstants.assetToScale: screen height over the
 * 2048-pixel asset height, capped at 0.75.
 */
using UnityEngine;

public class AutoScaleToRes : MonoBehaviour {
	public float targetWidth = 1536;//assume horiz res
	public float targetHeight = 2048;
	private float _screenWidth = Screen.width;
	private float _screenHeight = Screen.height;

	// Use this for initialization
	void Awake () {
		if (enabled && transform != null)
		{
			transform.localScale = new Vector3(cConstants.assetToScale, cConstants.assetToScale, cConstants.assetToScale);
		}
	}
}
