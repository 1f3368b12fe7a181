/*
 * Debug-only button: hidden outside debug mode, it reports full progress on one fixed achievement
 * ID.
 */
using UnityEngine;

public class Test : MonoBehaviour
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
        string achievementToTest = "achieve_score_10000";
        Debug.Log(achievementToTest);
        Social.ReportProgress(achievementToTest, 100, null);
    }
}
