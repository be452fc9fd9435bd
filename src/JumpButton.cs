/*
 * Runs the player's double jump: another script sets doJump, and the next Update launches the
 * CharacterController, clears the flag and plays a sound. Gravity and Move run every frame.
 */
using UnityEngine;

[System.Serializable]
public class JumpButton : MonoBehaviour {

	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float maxJump = 15.0f;
	public float gravity = 25.0f;
	[System.NonSerialized]
	public static int jumpCount;
	[System.NonSerialized]
	public static bool doJump;
	private Vector3 moveDirection = Vector3.zero;
	
	
	public virtual void Update () {


		if (menuStuff.muteEverything == true) {
			audio.mute = true;} 
		else {
			audio.mute = false;
		}
	
	CharacterController controller = (CharacterController)GetComponent (typeof (CharacterController));
		if (controller.isGrounded) {
			jumpCount = 0;
			moveDirection = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
			moveDirection = transform.TransformDirection (moveDirection);
			moveDirection *= speed;
		}
		// BigJump also raises jumpCount, so pad jumps use up these two air jumps.
		if (doJump == true && jumpCount < 2) {
			// With jumpSpeed 8, jumpCount 0 and 1 give 8 and 12.
			moveDirection.y = jumpSpeed + (jumpSpeed * jumpCount/2);
			doJump = false; 
			jumpCount++;
		audio.Play ();

		}

		
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
		

		}

    public virtual void Main() {
    }
}
