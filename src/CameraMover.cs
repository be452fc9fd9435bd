/*
 * Parks the camera at a fixed height chosen by the static menuState, rewriting the position every
 * frame so any other movement is overwritten. Only y differs between states; x and z stay
 * constant.
 */
using UnityEngine;

[System.Serializable]
public class CameraMover : MonoBehaviour {

	[System.NonSerialized]
	public static int menuState;

	public virtual void Update () {

		// A value outside 0 to 8 matches no branch and leaves the camera where it is.
		if (menuState == 0) {
				
			transform.position= new Vector3 (127.8191f,  -7.276339f, -275.0222f);

		}

		if (menuState == 1) {
			
			transform.position= new Vector3 (127.8191f,  -211.1222f, -275.0222f);
			
		}

		if (menuState == 2) {
			
			transform.position= new Vector3 (127.8191f,  -381.4664f, -275.0222f);
			
		}

		if (menuState == 3) {
			
			transform.position= new Vector3 (127.8191f,  -562.8353f, -275.0222f);
			
		}

		if (menuState == 4) {
			
			transform.position= new Vector3 (127.8191f,  196.104f, -275.0222f);
			
		}

		if (menuState == 5) {
			
			transform.position= new Vector3 (127.8191f,  479.8227f, -275.0222f);
			
		}


			//FOR FUTURE EXPANSION SEE BELLOW
		if (menuState == 6) {
			
			// States 6 to 8 reuse the state 3 position.
			transform.position= new Vector3 (127.8191f,  -562.8353f, -275.0222f);
			
		}

		if (menuState == 7) {
			
			transform.position= new Vector3 (127.8191f,  -562.8353f, -275.0222f);
			
		}

		if (menuState == 8) {
			
			transform.position= new Vector3 (127.8191f,  -562.8353f, -275.0222f);
			
		}
	}

    public virtual void Main() {
    }
}
