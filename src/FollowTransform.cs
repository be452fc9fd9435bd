/*
 * Each frame copies a target's position onto this object, and also its facing when faceForward is
 * set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour {
	
	public Transform targetTransform;
	
	public bool faceForward;
	
	//an optimization
	private Transform thisTransform;
	
	void Start () {
		
		thisTransform = transform;
	}
	
	void Update () {
		
		thisTransform.position = targetTransform.position;
		
		if(faceForward){
			
			thisTransform.forward = targetTransform.forward;
		}
	}
}
