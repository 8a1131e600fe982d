using UnityEngine;

/// <summary>
/// Turns this object toward the target every frame.
/// </summary>
public class XLookAt : MonoBehaviour {
	public Transform target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(target);
	}
}
