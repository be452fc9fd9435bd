/*
 * Shows the appear texture whenever menuStuff.mainMenu or menuStuff.worldMenu is true, and the
 * disappear texture otherwise.
 */
using UnityEngine;

public class menuHands : MonoBehaviour {

public Texture appear;
public Texture disappear;

void Update () {

	
	if (menuStuff.mainMenu == true || menuStuff.worldMenu == true )
	
		renderer.material.mainTexture = appear;
		
	else{
	
		renderer.material.mainTexture = disappear;
	
	}

}

}
