using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's damage bar: keeps the current points and shows them on this object's slider.
/// </summary>
public class ControlBar : MonoBehaviour {

	// Full at 200, as XHitPoints and the repair pick-up.
	public int XScore = 200;

	public void XUpdate (int score, int max)
	{
		XScore = score;
		GetComponent<Slider>().maxValue = max;
		GetComponent<Slider>().value = score;
	}
}
