/*
 * Tracks hit points for a physics object and runs timed destruction both for it and for the
 * player. OnCollisionEnter subtracts the impact speed from XHitPoints when a hit from the player,
 * a decoration or an enemy is faster than 15. A player hit also lowers the score read from a
 * ControlBar. Dropping below zero sets a 5-second timer. Update then counts that timer down: it
 * spawns fire and freezes the rigidbody once, spawns an explosion when less than one second is
 * left, and destroys the object after zero. The player goes through the same steps with
 * XDestroyPlayerTimer and also shows a destroyed message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class XDamageMe : MonoBehaviour {

	public float XHitPoints = 200f;
	public GameObject XMyHpBar;
	public GameObject XPlayerToDamage;
	public float XPlayerHPLeft;
	public float XPlayerHPLeftInt;
	public float XPlayerHP;
	public float XDestroyTimer;
	public float XDestroyPlayerTimer;
	public GameObject XSmallBoom;
	public bool XIsDead;
	public bool XIsPlayerDead;
	public GameObject XExplosion;
	public GameObject XFireEffect;
	public GameObject XFire;
	public GameObject XPlayer;
	public bool XExploded;
	public bool XPlayerExploded;
	public GameObject XPlayerDestroyedGUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A positive timer means the player has been destroyed; XIsPlayerDead lets this setup
		// block run on the first such frame only.
		if(XDestroyPlayerTimer>0f)
		{
			if(!XIsPlayerDead)
			{
			XSmallBoom = GameObject.Find("XSmallBoom");
				XFire = GameObject.Find("XSmallFire");
				XPlayer = GameObject.FindGameObjectWithTag("Player");
				if(XFire)
				{
					// Parenting the fire to the player makes it follow the wreck until the player
					// object is removed.
					XFireEffect = Instantiate(XFire,XPlayer.transform.position,Quaternion.identity);
					XFireEffect.transform.parent = XPlayer.transform;
				}
				
				XIsPlayerDead =! XIsPlayerDead;
				
				// Setting the rigidbody to kinematic stops physics from moving the player any
				// further.
				XPlayer.GetComponent<Rigidbody>().isKinematic =true;
				XPlayerDestroyedGUI = GameObject.Find("XPlayerDestroyed");
				XPlayerDestroyedGUI.GetComponent<Text>().enabled = true;
				
			}
			XDestroyPlayerTimer -= Time.deltaTime;
			// With the 5-second timer the explosion spawns after about 4 seconds, and only once
			// because of the XPlayerExploded check.
			if(XDestroyPlayerTimer<1f)
			{
				if(!XPlayerExploded)
				{
					XPlayerExploded = true;
					XExplosion = Instantiate(XSmallBoom,XPlayer.transform.position,Quaternion.identity);
					
				}
				
				
				
			}
			// Once the countdown passes zero, the player object is removed.
			if (XDestroyPlayerTimer<0)
			{
				Destroy(XPlayer);
			}
		}
		// This object goes through the same sequence: one-time setup, then the countdown, an
		// explosion below one second, and removal below zero.
		if(XDestroyTimer>0f)
		{
			if(!XIsDead)
			{
				XSmallBoom = GameObject.Find("XSmallBoom");
				XFire = GameObject.Find("XSmallFire");
				
				
				if(XFire)
				{
				XFireEffect = Instantiate(XFire,transform.position,Quaternion.identity);
					XFireEffect.transform.parent = transform;
				}
				

				XIsDead =! XIsDead;
				
				
				
				// The health bar is hidden only if one is assigned.
				if(XMyHpBar)
				{
					XMyHpBar.SetActive(false);
				}
				GetComponent<Rigidbody>().isKinematic =true;
			}
			XDestroyTimer -= Time.deltaTime;
			if(XDestroyTimer<1f)
			{
				if(!XExploded)
				{
					XExploded = true;
					if(XSmallBoom)
					{
					XExplosion = Instantiate(XSmallBoom,transform.position,Quaternion.identity);
					}
					
				}
				
				
				
			}



			if (XDestroyTimer<0)
			{
				Destroy(gameObject);
			}
		}

	}

	void OnCollisionEnter (Collision collision)
	{
		// Example: an impact of 40 cuts XHitPoints by 40 and the player score by 10 (40/4), and
		// the score is rounded before the check.
		if(collision.relativeVelocity.magnitude>15 && collision.gameObject.tag =="Player"){

			Debug.Log(collision.relativeVelocity.magnitude);
			Debug.Log("Collision VS Player");

			XHitPoints -=collision.relativeVelocity.magnitude;
			if(XMyHpBar)
			{
				XMyHpBar.GetComponent<Slider>().value = XHitPoints;
			}

			if (XHitPoints<0)
			{
				Debug.Log(" I AM "+tag);
				// Objects tagged XDecoration lose hit points but never start the destroy timer.
				if(tag!="XDecoration")
				{
					XDestroyTimer = 5f;
				}

			}
			
			XPlayerToDamage = GameObject.FindGameObjectWithTag("XPlayerDamageIndicator");
			XPlayerHP =XPlayerToDamage.GetComponent<ControlBar>().XScore;
			
			XPlayerHPLeft = XPlayerHP -(collision.relativeVelocity.magnitude/4);
			XPlayerHPLeftInt = Mathf.Round(XPlayerHPLeft);

			// A rounded score of zero or less starts the player's 5-second destruction.
			if(XPlayerHPLeftInt<=0f){
			XDestroyPlayerTimer = 5f;
			Debug.Log("PLAYER DEAD");
			}
			
			// The new score is pushed back to the ControlBar, with 200 as the second argument.
			XPlayerToDamage.GetComponent<ControlBar>().XUpdate((int)XPlayerHPLeftInt,200);


		}



		if(collision.relativeVelocity.magnitude>15 && collision.gameObject.tag =="XDecoration"){
			
			Debug.Log(collision.relativeVelocity.magnitude);
			Debug.Log("Player vs Decoration (or Enemy?)");
			
			// Decoration impacts count half, so an impact of 30 removes 15 hit points.
			XHitPoints -=(collision.relativeVelocity.magnitude/2);
			if(XMyHpBar)
			{
				XMyHpBar.GetComponent<Slider>().value = XHitPoints;
			}
			
			if (XHitPoints<0)
			{
				Debug.Log(" I AM "+tag);
				if(tag!="XDecoration")
				{
					XDestroyTimer = 5f;
				}
			}
		}



		if(collision.relativeVelocity.magnitude>15 && collision.gameObject.tag =="Enemy"){
			
			Debug.Log(collision.relativeVelocity.magnitude);
			Debug.Log("Enemy vs Enemy collision ");
			
			XHitPoints -=collision.relativeVelocity.magnitude;
			if(XMyHpBar)
			{
				XMyHpBar.GetComponent<Slider>().value = XHitPoints;
			}
			
			if (XHitPoints<0)
			{
				Debug.Log(" I AM "+tag);
				if(tag!="XDecoration")
				{
					XDestroyTimer = 5f;
				}
			}
		}
	}
}
