using UnityEngine;
using System.Collections;

public class spawnController : MonoBehaviour {

	public static bool spawnZombies = true;
	
	public GUISkin guiSkin;

	public Texture2D fadeOutTexture;	// the texture that will overlay the screen.
	public float fadeSpeed = 0.3f;		// the speed that the texture fades to and from screen.
	public int drawDepth = -1000;		// a low number so our texture will be rendered overtop of everything else.
	public Texture backBut;

	private float alpha = 1.0f;			// the texture's alpha value between 0 and 1.
	private int fadeDir = -1;

	public int stageTimer;
	public int currentTime;
	
	public int defaultTime;

	public Texture[] textures;
	public float changeInterval = 0.33f;
	public bool justDied;
	public static bool missionComplete;
		
	public AudioSource lose;
	public AudioSource win;
	
	void Start(){
		backBut = Resources.Load("back") as Texture;
		missionComplete = false;
		justDied = false;
		// Statics survive scene loads, so every stage start must reset them.
		spawnZombies = true;
	}
	
	void Update () {
	
		// Reloaded every frame; textures needs at least 4 slots, and frames run 1,2,1,3.
		if (menuStuff.chooseChar == 1){
		textures[0] = Resources.Load("derpina1") as Texture;
		textures[1] = Resources.Load("derpina2") as Texture;
		textures[2] = Resources.Load("derpina1") as Texture;
		textures[3] = Resources.Load("derpina3") as Texture;
	
	
		}
		
		if (menuStuff.chooseChar == 2){
		textures[0] = Resources.Load("areyouf1") as Texture;
		textures[1] = Resources.Load("areyouf2") as Texture;
		textures[2] = Resources.Load("areyouf1") as Texture;
		textures[3] = Resources.Load("areyouf3") as Texture;
		}
	
	
		if (menuStuff.chooseChar == 3){
		textures[0] = Resources.Load("challenge1") as Texture;
		textures[1] = Resources.Load("challenge2") as Texture;
		textures[2] = Resources.Load("challenge1") as Texture;
		textures[3] = Resources.Load("challenge3") as Texture;
		}
		
		if (menuStuff.chooseChar == 4){
		textures[0] = Resources.Load("determined1") as Texture;
		textures[1] = Resources.Load("determined2") as Texture;
		textures[2] = Resources.Load("determined1") as Texture;
		textures[3] = Resources.Load("determined3") as Texture;
		}
		
		if (menuStuff.chooseChar == 5){
		textures[0] = Resources.Load("fyea1") as Texture;
		textures[1] = Resources.Load("fyea2") as Texture;
		textures[2] = Resources.Load("fyea1") as Texture;
		textures[3] = Resources.Load("fyea3") as Texture;
		}
		
		
	
	
		
		
		// Counts down from stageTimer by level time and stops once it reaches 0; stageTimer 60
		// after 12.4 s shows 47. currentTime must start above 0 or the stage completes on the
		// first frame.
		if (currentTime > 0){
			currentTime = (int)(stageTimer - Time.timeSinceLevelLoad);
		
		}
		
		// missionComplete makes this run once per stage: win sound, save, menu after 3 s.
		if (currentTime < 1 && missionComplete == false){
			spawnZombies = false;
			missionComplete = true;
			win.Play();
			// Key is the level index as text; 1 marks it finished.
			PlayerPrefs.SetInt(Application.loadedLevel.ToString(), 1);
			StartCoroutine(wait());
		}
		
		
//Animation per frame start
		if(textures.Length == 0)
			return;
		
		int index = (int) (Time.time / changeInterval);
		index = index % textures.Length;
		renderer.material.mainTexture = textures[index];	
//Animation per frame end

	}

	/// <summary>
	/// justDied keeps repeated contacts from starting several death sequences.
	/// </summary>
	void OnTriggerEnter() {
		if(justDied==false){
			StartCoroutine(death());
		}
	}
	
	void OnGUI(){
	GUI.skin = guiSkin;
		
	// Timer label is hidden once the player has died.
	if(justDied==false){
		GUI.Label (new Rect (Screen.width/2.1f, Screen.height - Screen.height/9.5f, Screen.width / 6.671f, Screen.height /3.75f), currentTime.ToString());
	}
	
	//Timer end
		if (GUI.Button(new Rect(-15, 15, Screen.width / 4.75f, Screen.height /4.75f), backBut)){
			Application.LoadLevel("menu");
		}
		
		// alpha starts at 1 with fadeDir -1, so the overlay fades in over about 3.3 s at speed
		// 0.3. After death it rises again; from 0 it reaches 0.375 in the 1.25 s delay.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		// Clamping keeps alpha in 0..1 so a direction change acts at once.
		alpha = Mathf.Clamp01(alpha);
		
		Color guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;	// set our GUI's alpha (opacity) value to that of our fade texture.
		// Lower GUI.depth draws on top.
		GUI.depth = drawDepth;	// make sure that our texture is rendered over everything (if your camera is using skyboxes then it will render over them as well if this wasn't here).
		GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), fadeOutTexture );	// overlay our fade texture over the entire screen.
	
	}
	
	void fadeIn(){
	
		fadeDir = -1;
	}
	
	void fadeOut(){
		fadeDir = 1;
	}

	IEnumerator death() {
		spawnZombies = false;
		
		stageTimer = 99;
		currentTime = 99;
		justDied = true;
		lose.Play();
		fadeDir = 1;
		
		
		yield return new WaitForSeconds(1.25f);
		
	
		spawnZombies = false;
		// Reload the same level as a retry.
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
	IEnumerator wait() {
		yield return new WaitForSeconds(3);
		Application.LoadLevel("menu");
	}
		
}
