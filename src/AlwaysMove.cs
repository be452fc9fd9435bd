/*
 * Pushes the player left every frame through its CharacterController, four times faster while
 * supah is set, and only while goOn is 1; when another script raises isDead1, it snaps the player
 * back to a fixed start point and flags zombiedeath to reset.
 */
using UnityEngine;

[System.Serializable]
public class AlwaysMove : MonoBehaviour {

	public float speed;

	[System.NonSerialized]
	public static int goOn;

	[System.NonSerialized]
	public static bool supah;

	[System.NonSerialized]
	public static bool isDead1;

	[System.NonSerialized]
	public static float timesDied;

	public AlwaysMove() {
	}

    public virtual void Start() {
		goOn = 1;
		timesDied = 0;
    }

    public virtual void Update() {

		 if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("menu");
		
		if (isDead1 == true) {

			transform.position = new Vector3(0, 2.162747f, -0.0000001495474f); 
			zombiedeath.resetZombie = true;
			// Cleared here so the respawn runs once per death rather than every frame.
			isDead1 = false;

		}

		

		if (goOn == 1) {  
	

		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection (Vector3.right); //MOVE ALL TO LEFT, INB4 CONFUSION

		if (supah == true) {
			controller.SimpleMove (-forward * speed * 4);
		} 

		else {
			controller.SimpleMove(-forward * speed);
			}
		}
	}

    public virtual void Main() {
    }
}
