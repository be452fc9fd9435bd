/*
 * Mirrors menuStuff.muteEverything onto its audio. On trigger entry it plays the sound and holds
 * AlwaysMove.supah true for 0.7 seconds.
 */
using UnityEngine;
using System.Collections;

public class Turbo : MonoBehaviour {

void Update () {

	
	if (menuStuff.muteEverything == true)
	
		audio.mute = true;
		
	else
	
		audio.mute = false;
}

IEnumerator OnTriggerEnter(){

	AlwaysMove.supah = true;
	audio.Play();
	yield return new WaitForSeconds(0.7f);
	AlwaysMove.supah = false;

}

}
