/*
 * Nudges the object left by a random 0 to 0.02 units each frame.
 */
using UnityEngine;

[System.Serializable]
public class Cloud : MonoBehaviour {

	public virtual void Update () {

		float x = transform.position.x - Random.value / 50;	
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
}

    public virtual void Main() {
    }
}
