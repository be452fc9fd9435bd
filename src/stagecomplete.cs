/*
 * Follows the global mute flag; entering its trigger plays its sound, saves the level index as
 * completed and loads the menu 3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class stagecomplete : MonoBehaviour {


	void Update () {
		
		if (menuStuff.muteEverything == true){
			audio.mute = true;
		}

		else{
			audio.mute = false;
		}
		
	}
	
	IEnumerator OnTriggerEnter() {
		audio.Play();
		AlwaysMove.goOn = 0;
		
		PlayerPrefs.SetInt(Application.loadedLevel.ToString(), 1);
		
		yield return new WaitForSeconds(3);
		Application.LoadLevel("menu");
	}
}
