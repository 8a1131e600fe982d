/*
 * When the scene starts, activates the one car object whose name matches the string saved under
 * the XSelectedCar preference and deactivates the other eight. Each branch sets all nine objects
 * explicitly, so the result depends only on the saved name.
 */
using UnityEngine;

public class XFightingScriptIngame : MonoBehaviour {

	public string XSelectedCar;

	public GameObject XPosche, XCamaro, XRealCamaro, XTanker, XIceCreamTruck, XForkLift, XFireTruck,XSportJeep,XTaxi;

	// Use this for initialization
	void Start () {
		// If the key is unset or holds an unknown name, no branch matches, and each car keeps the
		// active state it has in the scene.
		XSelectedCar = PlayerPrefs.GetString("XSelectedCar");
		
		// The saved value XPorsche enables the field named XPosche.
		if(XSelectedCar == "XPorsche"){
			XPosche.SetActive(true);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);
		}
		// Each branch is a separate if rather than an else-if, but at most one can match because
		// all the compared names differ.
		if(XSelectedCar == "XCamaro"){
			XPosche.SetActive(false);
			XCamaro.SetActive(true);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);
		}		
		// XRealCamaro is a separate choice from XCamaro and has its own object.
		if(XSelectedCar == "XRealCamaro"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(true);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);
		}
		
		if(XSelectedCar == "XTanker"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(true);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);

		}
		
		if(XSelectedCar == "XIceCreamTruck"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(true);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);
		}
		
		// The saved name compared here is XForklift with a lowercase l, while the field is
		// XForkLift.
		if(XSelectedCar == "XForklift"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(true);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);
		}
		if(XSelectedCar == "XSportJeep"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(true);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(false);
		}
		if(XSelectedCar == "XTaxi"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(true);
			XFireTruck.SetActive(false);
		}
		// The fire truck is the last choice; any branch that matched earlier has already set
		// XFireTruck inactive.
		if(XSelectedCar == "XFireTruck"){
			XPosche.SetActive(false);
			XCamaro.SetActive(false);
			XRealCamaro.SetActive(false);
			XTanker.SetActive(false);
			XIceCreamTruck.SetActive(false);
			XForkLift.SetActive(false);
			XSportJeep.SetActive(false);
			XTaxi.SetActive(false);
			XFireTruck.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
