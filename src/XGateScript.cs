/*
 * Works as a goal trigger. When an object tagged XBall enters, it spawns an explosion at the ball,
 * hides the ball and adds a point for this gate's side. It then copies the totals into both gate
 * scripts and the score text, and spawns an active replacement ball.
 */
using UnityEngine;
using UnityEngine.UI;

public class XGateScript : MonoBehaviour {

	public GameObject XScoreIndicator;
	public GameObject XExplosion;
	public GameObject XNewBall;
	public GameObject XBall;
	public bool XIsHome;
	public int XHomeScore;
	public int XAwayScore;
	public GameObject XHomeGate;
	public GameObject XAwayGate;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	
	public void OnTriggerEnter(Collider other)
	{
		Debug.Log(other.tag);

		if(other.tag == "XBall")
		{

			// The explosion is placed at the ball that entered this gate.
			Instantiate(XExplosion,other.transform.position,Quaternion.identity);
			other.gameObject.SetActive(false);

			// XIsHome decides which of the two counters this gate increments.
			if(XIsHome){
				XHomeScore+=1;
			}
			else if(!XIsHome){
				XAwayScore+=1;

			}



			// Writing the counts into both gate scripts keeps each gate's copy current for the
			// score text it writes later.
			XAwayGate.GetComponent<XGateScript>().XHomeScore = XHomeScore;
			XHomeGate.GetComponent<XGateScript>().XAwayScore = XAwayScore;

			XScoreIndicator.GetComponent<Text>().text = XAwayScore +" - "+XHomeScore;

			XBall = Instantiate(XNewBall,XNewBall.transform.position,Quaternion.identity);
			XBall.SetActive(true);
			// The replacement ball gets the XBall tag so that the gate triggers recognise it.
			XBall.tag = "XBall";

		}

	}

}
