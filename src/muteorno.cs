/*
 * Copies the global menuStuff.muteEverything flag onto this object's audio source every frame.
 */
using UnityEngine;

public class muteorno : MonoBehaviour {

	
	
	void Update () {
		
		if (menuStuff.muteEverything == true){
			audio.mute = true;
		}

		else{
			audio.mute = false;
		}
	}
}
