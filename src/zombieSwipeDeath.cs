/*
 * Moves a zombie along x each physics step at a speed drawn once in Start, animates it while alive
 * and follows the global mute flag. Each OnTap call costs one health; when health drops below 1 or
 * spawning stops, ZombieDead plays one particle, shows the dead texture, halts movement and
 * destroys the object a second later.
 */
using UnityEngine;
using System.Collections;



public class zombieSwipeDeath : MonoBehaviour {

	public Texture[] textures;
	public float changeInterval = 0.33f;
	public Texture dead;
	
	public float speed;
	
	public int health;
	
	public float maxSpeed;
	public float minSpeed;
	
	public bool zombieDead;
	
	public float xDir;
	
	public ParticleSystem particle_system;

	void Start(){
		//can use to set min and max speed
		speed = Random.Range(minSpeed, maxSpeed);
	
	}
	
	void OnTap(){
		
		health = health - 1;
		if (zombieDead == false)
			audio.Play();
		
	}


void FixedUpdate () {
		if ((health < 1 || spawnController.spawnZombies == false) && zombieDead == false){
			StartCoroutine(ZombieDead());
		}	
		
		
		Vector3 position = transform.position;
		// With xDir 1 and speed 5, the zombie moves 0.1 units per step; the sign of xDir sets its
		// direction.
		position.x = position.x + xDir * speed / 50;
		transform.position = position;
		
		if (menuStuff.muteEverything == true){
			audio.mute = true;
		}

		else{
			audio.mute = false;
		}
		
		
		//Animation per frame start
		if (zombieDead == false){
		if(textures.Length == 0)
			return;
		
		int index = (int) (Time.time / changeInterval);
		index = index % textures.Length;
		
		renderer.material.mainTexture = textures[index];
		}
		//Animation per frame end
	}
	
	IEnumerator ZombieDead() {
		zombieDead = true;
		particle_system.Emit(1);
		renderer.material.mainTexture = dead;

		xDir = 0;
		
		yield return new WaitForSeconds(1);
	
		particle_system.Emit(0);
		
	Destroy(gameObject);
	}
	
}
