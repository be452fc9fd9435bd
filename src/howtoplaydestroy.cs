/*
 * Removes its own object once more than 15 seconds have passed since the level loaded.
 */
using UnityEngine;

public class howtoplaydestroy : MonoBehaviour {

void Update () {

	if (Time.timeSinceLevelLoad > 15){
	
	Destroy(gameObject);
	
	}
	
}

}
