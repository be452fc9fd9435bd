/*
 * Applies launch-pad jumps to a CharacterController: while doJumper is set it allows up to three
 * rising jumps, then gravity and Move run every frame. Landing clears both jump counters and reads
 * fresh input.
 */
using UnityEngine;

[System.Serializable]
public class BigJump : MonoBehaviour {

	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float maxJump = 15.0f;
	public float gravity = 25.0f;
	[System.NonSerialized]
	public static int jumpCount;
	[System.NonSerialized]
	public static bool doJumper;

	private Vector3 moveDirection = Vector3.zero;

	public virtual void Update() {


		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		if (controller.isGrounded) {
			jumpCount = 0;
			// Landing also resets JumpButton's counter, because the pad jumps below add to it.
			JumpButton.jumpCount = 0;

			moveDirection = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
			moveDirection = transform.TransformDirection (moveDirection);
			moveDirection *= speed;
		}
		if (doJumper == true && jumpCount < 3) {
			// With jumpSpeed 8, jumpCount 0, 1 and 2 give 8, 12 and 16, so each pad jump is
			// higher.
			moveDirection.y = jumpSpeed + (jumpSpeed * jumpCount/2);
			JumpButton.jumpCount++; 
			jumpCount++; }


		
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}

    public virtual void Main() {
    }
}
