/*
 * On the web platform, asks the hosting page's kongregateUnitySupport API to initialise and to
 * call OnKongregateAPILoaded on this object. The user details it returns are stored in static
 * fields.
 */
using UnityEngine;

public class Kongregate : MonoBehaviour
{
    public static Kongregate instance;

	public static bool isKongregate;
	public static int userId;
	public static string username = "Guest";
	public static string gameAuthToken = "";


    void Start()
    {
		if (instance == null)
		{
			if (cConstants.platform == cConstants.Platform.web)
			{
				Application.ExternalEval(
					"if(typeof(kongregateUnitySupport) != 'undefined'){" +
						"kongregateUnitySupport.initAPI('" + name + "', 'OnKongregateAPILoaded');" +
					"};"
				);
			}
        
        instance = this;
        }
    }
    
    public void OnKongregateAPILoaded(string userInfoString)
    {
		isKongregate = true;

        // Expects id|name|token. int.Parse throws if the id is not numeric, and a string with
        // fewer than three parts throws when it is indexed.
        var parms = userInfoString.Split("|"[0]);

        userId = int.Parse(parms[0]);
        username = parms[1];
        gameAuthToken = parms[2];
    }
}
