/*
 * A click plays the click sound and opens a fixed web page in the browser.
 */
using UnityEngine;

public class ButtonMainZalriRel : MonoBehaviour 
{
	void OnClick()
	{
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
        Application.OpenURL("http://www.examplestudio.example");
	}
}
