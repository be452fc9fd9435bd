/*
 * Sets the shared shoot.gameplayType in Awake from its weapon flags, then shows the matching
 * weapon texture each frame.
 */
using UnityEngine;

public class weaponGraphics : MonoBehaviour {

	public Texture shotgun;
	public Texture none;
	public Texture axe1;
	public Texture axe4;	
	
	public static bool useShotgun;
	
	public bool useAxe;
	public bool useJetPack;
	public bool useRun;
		
	/// <summary>
	/// Later checks overwrite earlier ones, so useRun beats useJetPack, useShotgun and useAxe; with
	/// no flag set, the static keeps its old value.
	/// </summary>
	void Awake(){
		if (useAxe == true){
			shoot.gameplayType = 1;
			}
		
		if (useShotgun == true){
			shoot.gameplayType = 0;
			}
		
		if (useJetPack == true){
			shoot.gameplayType = 2;
		}
		
		if (useRun == true){
			shoot.gameplayType = 3;
		}
	
	}
	
	void Update () {
	
		
			
			if(shoot.gameplayType == 1){
				if (shoot.attackingAxe == true)
					renderer.material.mainTexture = axe4;
				else
					renderer.material.mainTexture = axe1;
			}
				
			
			else if(shoot.gameplayType == 0){
				renderer.material.mainTexture = shotgun;
			}else{
				renderer.material.mainTexture = none;
			}
	
	
	}
}
