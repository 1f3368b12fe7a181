/*
 * Shows one popup at a time under the UI camera, and can stack earlier popups to bring back later.
 * SetActivePopup pauses the clock if one exists and can clone the current popup into an inactive
 * queue. It then destroys the current popup and instantiates the requested prefab at the camera's
 * position and rotation, scaled by the asset scale. RemoveActivePopup destroys the current popup
 * and, unless told not to, reopens the newest queued one, so the queue works last in, first out.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupManager : MonoBehaviour
{
    public enum StartLocation{Top, Bottom, Left, Right, Center}
    public enum TransitionEffect {Fade, Scale}
    public enum Popups{Shop, Options, TurretShop, GameOver, Instructions, Statistics, Confirmation, Interface, RatingCallout, PremiumCallout, Credits, HardcoreUnlocked, IOSCallout}

    public static PopupManager popupManager;

    GameObject activePopup;
    Transform parentTransform;

    /// <summary>
    /// Holds inactive clones that are parented to the camera. The original popup is destroyed when
    /// another one opens, so a clone is what gets restored, taking the last entry first.
    /// </summary>
    List<GameObject> queuedPopups = new List<GameObject>();

    /// <summary>
    /// Keeps the first instance as the shared popupManager and destroys the GameObject of any later
    /// instance.
    /// </summary>
    void Awake()
    {
        if (popupManager == null)
        {
            popupManager = this;
        }
        else if (popupManager != this)
        {
            Destroy(gameObject);
        }
    }

    public GameObject SetActivePopup(Popups popup, bool queueCurrent = false, bool fromQueue = false, string confirmationDialog = "")
    {
        // Opening any popup pauses the clock; nothing in this class unpauses it.
        if (Clock.clock)
        {
            Clock.clock.PauseGame();
        }

        // Popups are parented to the Camera child of the object named "UI Root", which is looked
        // up again on every call.
        parentTransform = GameObject.Find("UI Root").transform.FindChild("Camera").transform;
        
        if (parentTransform)
        {
            // The clone is made before RemoveActivePopup destroys the original, and it is
            // deactivated so it stays hidden while queued. Calls with fromQueue set skip this
            // step, so restoring a popup does not queue it again.
            if (queueCurrent && !fromQueue)
            {
                GameObject gameObj = (GameObject)Instantiate(activePopup);
                gameObj.SetActive(false);
                gameObj.transform.parent = parentTransform;
                queuedPopups.Add(gameObj);
            }

            if (!fromQueue)
            {
                // Passing true stops RemoveActivePopup from popping the queue, which would
                // replace the popup being opened; a queued popup waits until this one closes.
                RemoveActivePopup(true);

                // Create the object at the desired position
                activePopup = Instantiate(PopupToShow(popup), new Vector3(0,0,0), Quaternion.identity) as GameObject;
                
            }

            // Instantiates a fresh copy of the newest queued clone, then destroys the stored clone
            // and removes it, which shortens the queue by one.
            if (fromQueue && queuedPopups.Count > 0)
            {
                activePopup = Instantiate(queuedPopups[queuedPopups.Count - 1], new Vector3(0,0,0), Quaternion.identity) as GameObject;
                Destroy(queuedPopups[queuedPopups.Count - 1]);
                queuedPopups.RemoveAt(queuedPopups.Count - 1);
            }
            
            // Required because queued clones were stored inactive, and Instantiate copies that
            // inactive state.
            activePopup.SetActive(true);

            // Turn it into a child of the UI Root
            activePopup.transform.parent = parentTransform;
            
            // Get the position of the initial parent
            activePopup.transform.position = parentTransform.position;
            
            // Get the rotation of the initial parent
            activePopup.transform.rotation = parentTransform.rotation;
            
            // Scale it
            activePopup.transform.localScale = new Vector3(cConstants.assetToScale, cConstants.assetToScale, cConstants.assetToScale);


            // The restore path passes Shop as the popup, so confirmation text is set only for
            // newly opened confirmations, not for restored ones.
            if (popup == Popups.Confirmation && confirmationDialog != string.Empty)
            {
                activePopup.transform.FindChild("labelText").GetComponent<UILabel>().text = confirmationDialog;
            }
        }
        else
        {
            Debug.LogError("ERROR! No UI root found. Be sure to add one.");
        }

        return activePopup;
    }

    /// <summary>
    /// With queueCurrent true, this method only destroys the popup. Otherwise the newest queued
    /// clone is shown, and the Shop value passed here does not choose the prefab.
    /// </summary>
    public void RemoveActivePopup(bool queueCurrent = false)
    {
        Destroy(activePopup);

        if (queuedPopups.Count > 0 && !queueCurrent)
        {
            SetActivePopup(Popups.Shop, false, true);
        }
    }

    /// <summary>
    /// Maps each popup to its Resources path. A value without a case leaves prefabPath empty and
    /// logs an error before the load.
    /// </summary>
    GameObject PopupToShow(Popups popup)
    {
        GameObject popupToShow;
        string prefabPath = string.Empty;

        switch(popup)
        {
            case Popups.Shop:
                prefabPath = "Prefabs/prefabShopUI";
                break;
            case Popups.Options:
                prefabPath = "UI/PopupOptions";
                break;
            case Popups.TurretShop:
                prefabPath = "Prefabs/prefabExpansionShopUI";
                break;
            case Popups.GameOver:
                prefabPath = "UI/PopupGameOver";
                break;
            case Popups.Instructions:
                prefabPath = "UI/PopupInstructions";
                break;
            case Popups.Interface:
                prefabPath = "UI/PopupInterface";
                break;
            case Popups.Statistics:
                prefabPath = "UI/PopupStats";
                break;
            case Popups.Confirmation:
                prefabPath = "UI/PopupConfirmation";
                break;
            case Popups.PremiumCallout:
                prefabPath = "UI/PopupPremiumCallout";
                break;
            case Popups.Credits:
                prefabPath = "UI/PopupCredits";
                break;
            case Popups.HardcoreUnlocked:
                prefabPath = "UI/PopupHardcoreMode";
                break;
            case Popups.IOSCallout:
                prefabPath = "UI/PopupIosCallout";
                break;
        }

        if (prefabPath == string.Empty)
        {
            Debug.LogError("Error! Popup is null. Make sure its case is handled");
        }

        popupToShow = (GameObject)Resources.Load(prefabPath);
        
        return popupToShow;
    }
}
