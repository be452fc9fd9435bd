/*
 * Handles the player's weapon and on-screen controls, sharing state with other scripts through
 * static fields: gameplayType chooses the weapon, weaponDamage is what each particle hit takes off
 * a zombie, and attackingAxe drives the axe graphic. Start sets up the attached particle emitter
 * for the chosen type, so gameplayType must already be set, as weaponGraphics does in Awake.
 * Firing, from the e key or the shoot button, starts Shooter only when the emitter is idle, and
 * Shooter opens a timed emission window. OnGUI also draws jump, coin count and back-to-menu
 * controls.
 */
using UnityEngine;
using System.Collections;

public class shoot : MonoBehaviour {
	
	public static int weaponDamage;
	
	public GUISkin guiSkin;
	public Texture shootB;
	public Texture jumpB;
	public Texture backB;
	public Texture coin;
	
	public static bool attackingAxe;
	public static bool shootMe;
	
	public static int gameplayType;
	
	public float shootTimer;
	
	public AudioSource audio1;
	public AudioSource audio2;
	
	public Texture backBut;
	
	void Start(){
		backBut = Resources.Load("back") as Texture;
		// A true static useShotgun forces type 0, whatever value was set before.
		if (weaponGraphics.useShotgun == true){
			gameplayType = 0;
			}
		
		menuStuff.totalCoins = PlayerPrefs.GetInt ("totalCoins");
	
		ParticleRenderer particleRenderer = GetComponent(typeof(ParticleRenderer)) as ParticleRenderer;
		ParticleEmitter emitter = GetComponent(typeof(ParticleEmitter)) as ParticleEmitter;
		
		if (gameplayType == 0){
		particleRenderer.enabled = true;
		emitter.minEnergy = 0.5f;
		emitter.maxEnergy = 0.5f;
		emitter.worldVelocity = new Vector3( 30, -0.3f, 0 );
		weaponDamage = 1;
		}
		
		// Type 1 uses short-lived, steeply falling particles that stay invisible and hit for 6;
		// types 2 and 3 keep the inspector's emitter settings and the previous weaponDamage.
		if (gameplayType == 1){
		//cheap trick because i cant seem to get box collider to work the way I want
		Vector3 position = transform.position;
		position.x = position.x - 2;
		transform.position = position;
		
		//ends here
		
		particleRenderer.enabled = false;
		emitter.minEnergy = 0.053f;
		emitter.maxEnergy = 0.053f;
		emitter.worldVelocity = new Vector3( 30, -15, 0 );
		weaponDamage = 6;
		
		}
		
		
	}


	void Update () {
		
		if (menuStuff.muteEverything == true){
			audio.mute = true;
		}

		else{
			audio.mute = false;
		}
		
		if (Input.GetKeyDown("e")==true){
			if(gameObject.particleEmitter.emit==false){
				StartCoroutine(Shooter());
			}
		}

		
	}

	
	// Shoot bullets
	IEnumerator Shooter() {
		
		
		if (gameplayType == 0){
			zombiedeath.resetZombie = false;
			particleEmitter.emit = true;
			audio2.Play();
			yield return new WaitForSeconds(0.5f);
			particleEmitter.emit = false;
		}
		
		if (gameplayType == 1){
					
			if (attackingAxe == false){
			attackingAxe = true;
			zombiedeath.resetZombie = false;
			particleEmitter.emit = true;
			audio1.Play();
			// attackingAxe clears after 0.3 s, but emission runs 0.1 s longer, for a 0.4 s window
			// in all.
			yield return new WaitForSeconds(0.3f);
			
			
			attackingAxe = false;
			yield return new WaitForSeconds(0.1f);
			particleEmitter.emit = false;
			attackingAxe = false;	
			}
		}
	}
	
	void OnGUI(){
		GUI.skin = guiSkin;
		if (gameplayType != 3){
		// On a 1280x720 screen this button sits at about x 1079, y 528, and measures about 192 by
		// 192.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 6.371f, Screen.height - Screen.height/3.75f, Screen.width / 6.671f, Screen.height /3.75f), shootB)){
			if(gameObject.particleEmitter.emit==false){
				StartCoroutine(Shooter());
			}
		}
		}
		
		if (GUI.Button(new Rect(0, Screen.height - Screen.height / 3.75f , Screen.width / 6.671f, Screen.height /3.75f), jumpB)){
			if (JumpButton.jumpCount < 2){
				JumpButton.doJump = true;
			}
		}
		
		GUI.Label (new Rect (Screen.width/2.5f, Screen.height - Screen.height/5.75f, Screen.width / 8.671f, Screen.height /5.75f), coin);
		
		GUI.Label (new Rect (Screen.width/2.1f, Screen.height - Screen.height/9.5f, Screen.width / 6.671f, Screen.height /3.75f), "x "+ menuStuff.totalCoins);
		
		if (GUI.Button(new Rect(-15, 15, Screen.width / 4.75f, Screen.height /4.75f), backBut)){
			Application.LoadLevel("menu");
		}
	
	}
}
