/*
 * Main menu handler that shows the saved coin count on start. From buttons, it either loads a
 * scene chosen by the current scene's name or quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class XMainMenuScript : MonoBehaviour {

	public GameObject XMainCamera;
	public int XMainCoins;
	public GameObject XMainCoinsCounter;

	// Use this for initialization
	void Start () {

		XMainCoins = PlayerPrefs.GetInt("XCoins");
		XMainCoinsCounter.GetComponent<Text>().text = XMainCoins.ToString();
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	public void XStuntPark()
	{
		// The current scene name decides the target, so one script serves both menus; in any other
		// scene the call does nothing.
		if(Application.loadedLevelName == "worldcarfightingmenuscene")
		{
		Application.LoadLevel("XCarSelect");
		}
		if(Application.loadedLevelName == "carfootballmainmenuscene")
		{
			Application.LoadLevel("carfootballscene2");
		}
	}

	public void XQuit()
	{
		Application.Quit();
	}
}
