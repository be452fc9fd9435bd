/*
 * Cycles this object's texture through textures while menuStuff.mainMenu is true, and shows jumper
 * otherwise.
 */
using UnityEngine;

public class menuspriteanimation : MonoBehaviour {
	public Texture[] textures;
	public float changeInterval = 0.33f;
	public Texture jumper;
	
	
	void Update() {
		if (menuStuff.mainMenu == true){
			if(textures.Length == 0)
				return;
		
			// At 0.33 s per frame, a time of 1.0 gives frame 3, and the modulo below wraps it to
			// the array length.
			int index = (int) (Time.time / changeInterval);
			index = index % textures.Length;
			renderer.material.mainTexture = textures[index];
		}
		else {
			
			renderer.material.mainTexture = jumper;
		
		}
	}
}
