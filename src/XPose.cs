/*
 * Keeps a child Animator's Idling and NonCombat flags set to true, restoring them every frame if
 * something clears them.
 */
using UnityEngine;

public class XPose : MonoBehaviour {
	
	private Animator animator;

	void Start () 
	{
		animator = GetComponentInChildren<Animator>();
		animator.SetBool("Idling",true);
		animator.SetBool("NonCombat",true);
	}
	void Update()
	{
		if(!animator.GetBool("Idling")){
			animator.SetBool("Idling",true);
		}
		if(!animator.GetBool("NonCombat")){
			animator.SetBool("NonCombat",true);
		}
	}
}
