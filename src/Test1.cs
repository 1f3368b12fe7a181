/*
 * Debug-only button that asks for confirmation and, if confirmed, clears the stored PlayerSettings
 * keys and resets achievements.
 */
using UnityEngine;

public class Test1 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (!cConstants.debugMode)
        {
            gameObject.SetActive(false);
        }
    }

    void OnClick()
    {
        // The callback is attached to the popup's yes button, so Callback receives the user's
        // choice.
        PopupManager.popupManager.SetActivePopup(PopupManager.Popups.Confirmation, false, false, "Do you want to reset stats and achievements?").transform.FindChild("buttonYes").GetComponent<ButtonConfirmationYes>().myDelegate = this.Callback;
    }

    void Callback(bool result)
    {
        if (result)
        {
            PlayerSettings.ClearKeys();
            if (Social.localUser.authenticated)
            {
                for (int i = 0; i < 10; i++)
                {
                    // The IDs are "0" followed by the digit, so "00" through "09" are reported at
                    // zero progress.
                    Social.ReportProgress("0" + i.ToString(), 0.0, null);
                }
            }
            UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ResetAllAchievements(null);
            Debug.Log("Stats reset");
        }
    }
}
