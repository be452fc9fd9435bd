/*
 * Shows the appear texture while menuStuff.loading is true and the disappear texture otherwise,
 * rechecked every frame.
 */
using UnityEngine;

public class loading : MonoBehaviour {

public Texture appear;
public Texture disappear;

void Update () {

	
	if (menuStuff.loading == true){

		renderer.material.mainTexture = appear;
		
	}
	
	else{
	
		renderer.material.mainTexture = disappear;
	
	}

}

}
