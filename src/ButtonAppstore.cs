/*
 * On click, plays the UI click sound and opens the configured store link.
 */
using UnityEngine;

public class ButtonAppstore : MonoBehaviour
{

    void OnClick()
    {
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
        Application.OpenURL(cConstants.appStoreLink);
    }
}
