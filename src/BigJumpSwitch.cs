/*
 * Jump pad: entering its trigger plays a sound, swaps to afterJump and raises BigJump.doJumper for
 * 0.4 seconds. Each frame it follows the global mute flag, and on death or zombie reset it clears
 * the jump and restores beforeJump.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BigJumpSwitch : MonoBehaviour {
	public Texture afterJump;
	public Texture beforeJump;
	
	public virtual void Update () {

		if (menuStuff.muteEverything == true) {
			audio.mute = true;} 
		else {
			audio.mute = false;
		}


		if (AlwaysMove.isDead1 == true) {
			BigJump.doJumper = false;
			renderer.material.mainTexture = beforeJump;
		}


		if (zombiedeath.resetZombie == true) {
			BigJump.doJumper = false;
			renderer.material.mainTexture = beforeJump;
			
		}
	}
	
	
	public virtual IEnumerator OnTriggerEnter(){
		zombiedeath.resetZombie = false;
		BigJump.doJumper = true;
		audio.Play ();
		renderer.material.mainTexture = afterJump;
		yield return new WaitForSeconds (0.4f);
		BigJump.doJumper = false;
		yield return new WaitForSeconds (0.5f);
		
		
	}

    public virtual void Main() {
    }
}
