/*
 * Cycles coin textures until something enters the trigger, then shows the disappear texture, plays
 * the sound, raises the saved coin count up to menuStuff.maxCoins and destroys the coin one second
 * later.
 */
using UnityEngine;
using System.Collections;

public class CoinPickup : MonoBehaviour {

public Texture[] textures; // assign these in the inspector
public Texture disappear;
public bool gotCoin;
public float changeInterval;

void Start () {
	
	// Each coin gets its own frame interval between 0.22 and 0.33 seconds.
	changeInterval = Random.Range(0.22f, 0.33f);
	
}

void Update()
{
	if (gotCoin == false){
   		if (textures.Length == 0)
        	return;

		int index = (int)(Time.time / changeInterval);
		index = index % textures.Length;

		renderer.material.mainTexture = textures[index];
	
	}
	
	else
	
		renderer.material.mainTexture = disappear;
	

}

void OnTriggerEnter(){

	gotCoin = true;
	renderer.material.mainTexture = disappear;
	audio.Play();
	StartCoroutine(getCoin());

}

IEnumerator getCoin(){

	if (menuStuff.totalCoins < menuStuff.maxCoins)
	
		menuStuff.totalCoins++;
		
	PlayerPrefs.SetInt("totalCoins", menuStuff.totalCoins);
	yield return new WaitForSeconds(1);
	Destroy (gameObject);

}

}
