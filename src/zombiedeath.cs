/*
 * Gives a zombie health that particle hits reduce by shoot.weaponDamage; at zero it switches to
 * the dead flipbook and shrinks its box collider. Touching its trigger while alive plays a sound
 * and, 0.1 s later, adds 1.5 to AlwaysMove.timesDied and raises AlwaysMove.isDead1. While isDead1
 * is set, every zombie revives with a restored collider and with health lowered by the death
 * count. The shared resetZombie flag, cleared by shoot when firing, revives zombies while it is
 * true.
 */
using UnityEngine;
using System.Collections;



public class zombiedeath : MonoBehaviour {
	public static bool resetZombie;
	public static bool deathCounted;
	public Texture[] textures;
	public float changeInterval = 0.33f;
	public bool zombieDead;
	public Texture[] dead;
	
	public int health;
	public int baseHealth;
	
	public bool movShot;
	
	public bool alreadyDied;
	
	void Start(){
		// Inspector health is kept as the base for later recomputation.
		baseHealth = health;
	}
	
	void Update () {
		
		BoxCollider boxcollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
	
		if (resetZombie == true){
			boxcollider.size = new Vector3(7.14f, 12.6f, 12);
			zombieDead = false;
		}
		
		
		if (menuStuff.muteEverything == true){
			audio.mute = true;
		}

		else{
			audio.mute = false;
		}
		
		if (AlwaysMove.isDead1 == true){
			zombieDead = false;
			// Counted once per death, however many zombies see it.
			if (deathCounted == false)
				AlwaysMove.timesDied += 1;
			deathCounted = true;
			
			if(alreadyDied == true)
				health = (int)(baseHealth - (AlwaysMove.timesDied*4));
				
			else
				if (AlwaysMove.timesDied >= 2)
					health = (int)(baseHealth - (AlwaysMove.timesDied*1));
				

			boxcollider.size = new Vector3(7.14f, 12.6f, 12);
		}
		else
			deathCounted = false;
		
		//Animation per frame start
		if (zombieDead == false){
			if(textures.Length == 0)
				return;
		
			int index = (int)(Time.time / changeInterval);
			index = index % textures.Length;
		
			renderer.material.mainTexture = textures[index];
		}
		else if (zombieDead == true){
			if(dead.Length == 0)
				return;
		
			int index = (int)(Time.time / changeInterval);
			index = index % dead.Length;
		
			renderer.material.mainTexture = dead[index];

			boxcollider.size = new Vector3(1, 1, 1);
		
		
		}
		//Animation per frame end
	}
	
	IEnumerator OnTriggerEnter() {
	
		
		if (zombieDead == false){
			audio.Play();
			
			yield return new WaitForSeconds(0.1f);
			
			AlwaysMove.timesDied += 1.5f;
			AlwaysMove.isDead1 = true;
		
		}
	}	
		
	void OnParticleCollision(GameObject other) {
		
		if (zombieDead == false){
		
		health = health - (1*shoot.weaponDamage); //varies per weapon
		audio.Play();
	
		if (movShot == true){
			animation.Play ();
			}
		
		if (health <= 0){
			zombieDead = true;
			alreadyDied = true;
		}
	
		}

	
	}	
}
