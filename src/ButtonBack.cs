/*
 * Back button that highlights on hover, returns to the main menu scene, closes the active popup
 * and plays a click.
 */
using UnityEngine;

public class ButtonBack : MonoBehaviour
{

    private UIWidget spriteOver;

    void Awake()
    {
        spriteOver = transform.FindChild("spriteOver").GetComponent<UIWidget>();
    }

    void OnHover(bool isOver)
    {
        if (spriteOver)
        {
            if (isOver) { spriteOver.alpha = 1.0f; }
            else { spriteOver.alpha = 0; }
        }
    }

    void OnClick()
    {
        // Skips the reload when the main menu is already loaded, so a back press there only closes
        // the popup.
        if (Application.loadedLevelName != "sceneMainMenu")
        {
            Application.LoadLevel("sceneMainMenu");
        }

        PopupManager.popupManager.RemoveActivePopup(false);

        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
    }
}
