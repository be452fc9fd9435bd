/*
 * Shows this object's renderer only while spawnController.missionComplete is set, checked every
 * frame.
 */
using UnityEngine;

public class missioncomplete : MonoBehaviour {
	
	
	
	void Update () {
		if (spawnController.missionComplete == true){
			renderer.enabled = true;
		}
		else{
			renderer.enabled = false;
		}
	}
	
}
