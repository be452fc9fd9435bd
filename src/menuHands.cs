using UnityEngine;

public class menuHands : MonoBehaviour {

public Texture appear;
public Texture disappear;

void Update () {

	bool isTrue = true;
	
	if (menuStuff.mainMenu == isTrue || menuStuff.worldMenu == isTrue )
	
		renderer.material.mainTexture = appear;
		
	else{
	
		renderer.material.mainTexture = disappear;
	
	}

}

}
