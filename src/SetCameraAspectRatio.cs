using UnityEngine;

/// <summary>
/// Letterboxes every camera except cameraLetterbox to cConstants.aspectRatio; throws if no object
/// with that name exists.
/// </summary>
public static class SetCameraAspectRatio
{
	// Use this for initialization
	public static void Init () {
		Camera deviceCam = GameObject.Find("cameraLetterbox").GetComponent<Camera>();
		
		//make all other cameras (what ever tagged to your 3D and GUI cameras) children of the new 2D camera to inherit the current aspect ratio
		Camera[] cams = Object.FindObjectsOfType<Camera>();
		foreach (Camera cam in cams)
		{
			
			if(cam.name != "cameraLetterbox")
			{
				// Full-width band centred vertically; a device aspect of 0.6 against 0.75 gives
				// height 0.8 and y 0.1.
				cam.rect = new Rect(
					/*x = */0f, 
					/*y = */(1f - (deviceCam.aspect/cConstants.aspectRatio))/2f,
					/*width = */1f,
					/*height = */deviceCam.aspect/cConstants.aspectRatio
					);
			}
		}
	}
}
