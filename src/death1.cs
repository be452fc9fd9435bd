/*
 * Mirrors menuStuff.muteEverything onto its audio. On trigger entry it plays the sound and sets
 * AlwaysMove.isDead1 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;

public class death1 : MonoBehaviour {

void Update () {

	
	if (menuStuff.muteEverything == true)
	
		audio.mute = true;
		
	else
	
		audio.mute = false;
}

IEnumerator OnTriggerEnter(){

	audio.Play();
	yield return new WaitForSeconds(0.1f);
	AlwaysMove.isDead1 = true;

}

}
