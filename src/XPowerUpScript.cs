/*
 * A pickup that reacts to a collider tagged XCollider by hiding itself, showing an announcement
 * and applying the effect chosen by XPowerUpType. A coin adds 10 to the saved XCoins, a repair
 * sets the ControlBar to 200, and a bomb only logs. Update counts XRespawnTimer down, hides the
 * announcement once the timer falls below XDisableAnnouncementTimer, and brings back the pickup
 * and its collider when the timer passes zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class XPowerUpScript : MonoBehaviour {

	public GameObject XPowerUpAnouncement;
	public GameObject XPowerUpObject;
	public float XRespawnTimer;
	public string XPowerUpType;
	public float XRespawnDelay;
	public float XDisableAnnouncementTimer;
	public GameObject XPlayerToDamage;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(XRespawnTimer>0)
		{
			XRespawnTimer -= Time.deltaTime;

			// The timer is clamped to zero so that the outer check stops the countdown on the next
			// frame.
			if (XRespawnTimer<0)
			{
				XRespawnTimer = 0;
				XPowerUpObject.SetActive(true);
				GetComponent<SphereCollider>().enabled = true;
			}

			// Example: with a delay of 10 and a disable value of 8, the announcement hides about
			// two seconds after pickup.
			if (XRespawnTimer<XDisableAnnouncementTimer)
			{
			XPowerUpAnouncement.SetActive(false);
			}

		}
	}

	private void OnTriggerEnter ( Collider target)
	{

		if(target.tag=="XCollider" && XPowerUpType == "XCoin")
		{
			Debug.Log("Power up collider + "+target.tag);

			XPowerUpAnouncement.SetActive(true);
			// Disabling the sphere collider stops repeated pickups until the respawn.
			GetComponent<SphereCollider>().enabled = false;
			XPowerUpObject.SetActive(false);
			XRespawnTimer = XRespawnDelay;
			// The coin total is stored in PlayerPrefs, so it carries over to the menu's counter.
			int addCoins = PlayerPrefs.GetInt("XCoins");
			addCoins+=10;
			PlayerPrefs.SetInt("XCoins",addCoins);
			Debug.Log(addCoins);
		}

		if(target.tag=="XCollider" && XPowerUpType == "XRepair")
		{
			XPowerUpAnouncement.SetActive(true);
			GetComponent<SphereCollider>().enabled = false;
			XPowerUpObject.SetActive(false);
			XRespawnTimer = XRespawnDelay;
			XPlayerToDamage = GameObject.FindGameObjectWithTag("XPlayerDamageIndicator");
			XPlayerToDamage.GetComponent<ControlBar>().XUpdate(200,200);
		}

		if(target.tag=="XCollider" && XPowerUpType == "XBomb")
		{
			XPowerUpAnouncement.SetActive(true);
			GetComponent<SphereCollider>().enabled = false;
			XPowerUpObject.SetActive(false);
			XRespawnTimer = XRespawnDelay;
			Debug.Log("+1 BOMB");
		}
	}
}
