using UnityEngine;

/// <summary>
/// Button handlers that load scenes by name; those names must be in the build settings.
/// </summary>
public class XKartRacingMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void XPlaySprint ()
	{
		Application.LoadLevel("kartemp");
	}
	
	public void XPlayCircuit ()
	{
		Application.LoadLevel("kartemp2");
	}

	public void XQuit()
	{
		Application.Quit();
	}
	public void XQuitToMain()
	{
		Application.LoadLevel("XKartRacingMenu");
	}

}
