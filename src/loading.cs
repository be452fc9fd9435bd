using UnityEngine;

public class loading : MonoBehaviour {

public Texture appear;
public Texture disappear;

void Update () {

	bool isTrue = true;
	
	if (menuStuff.loading == isTrue){

		renderer.material.mainTexture = appear;
		
	}
	
	else{
	
		renderer.material.mainTexture = disappear;
	
	}

}

}
