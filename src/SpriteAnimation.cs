/*
 * While AlwaysMove.goOn is 1, this loads the frame set for menuStuff.chooseChar from Resources. It
 * then shows the run cycle when the CharacterController is grounded and the jumper texture when it
 * is airborne. Otherwise it shows the winner texture. pleaseJump only raises JumpButton.doJump.
 */
using UnityEngine;

public class SpriteAnimation : MonoBehaviour {

public Texture[] textures; // assign these in the inspector
public Texture jumper;
public Texture winner;
public float changeInterval = 0.33f;

void Update()
{
	if (AlwaysMove.goOn == 1)
	{
		// This runs every frame while goOn is 1. Each branch writes slots 0 to 3, so the inspector
		// array needs at least four entries. Slots 0 and 2 share a frame, which gives a 1, 2, 1, 3
		// cycle. Values outside 1 to 5 keep the inspector textures.
		if (menuStuff.chooseChar == 1)
		{
		
			textures[0] = Resources.Load("derpina1") as Texture;
			textures[1] = Resources.Load("derpina2") as Texture;
			textures[2] = Resources.Load("derpina1") as Texture;
			textures[3] = Resources.Load("derpina3") as Texture;
			jumper = Resources.Load("derpina1") as Texture;
			winner = Resources.Load("derpina1") as Texture;
		
		}
	
		if (menuStuff.chooseChar == 2)
		{
		
			textures[0] = Resources.Load("areyouf1") as Texture;
			textures[1] = Resources.Load("areyouf2") as Texture;
			textures[2] = Resources.Load("areyouf1") as Texture;
			textures[3] = Resources.Load("areyouf3") as Texture;
			jumper = Resources.Load("areyouf1") as Texture;
			winner = Resources.Load("areyouf1") as Texture;
		
		}
	
		if (menuStuff.chooseChar == 3)
		{
		
			textures[0] = Resources.Load("challenge1") as Texture;
			textures[1] = Resources.Load("challenge2") as Texture;
			textures[2] = Resources.Load("challenge1") as Texture;
			textures[3] = Resources.Load("challenge3") as Texture;
			jumper = Resources.Load("challenge1") as Texture;
			winner = Resources.Load("challenge1") as Texture;
		
		}
	
		if (menuStuff.chooseChar == 4)
		{
		
			textures[0] = Resources.Load("determined1") as Texture;
			textures[1] = Resources.Load("determined2") as Texture;
			textures[2] = Resources.Load("determined1") as Texture;
			textures[3] = Resources.Load("determined3") as Texture;
			jumper = Resources.Load("determined1") as Texture;
			winner = Resources.Load("determined1") as Texture;
		
		}
	
		if (menuStuff.chooseChar == 5)
		{
		
			textures[0] = Resources.Load("fyea1") as Texture;
			textures[1] = Resources.Load("fyea2") as Texture;
			textures[2] = Resources.Load("fyea1") as Texture;
			textures[3] = Resources.Load("fyea3") as Texture;
			jumper = Resources.Load("fyea1") as Texture;
			winner = Resources.Load("fyea1") as Texture;
		}

		if (textures.Length == 0)
	        return;

		// With the 0.33 default, Time.time 1.0 gives index 3, and 3 % 4 keeps slot 3. The modulo
		// wraps larger times back into the array.
		int index = (int)(Time.time / changeInterval);
		index = index % textures.Length;

		// A CharacterController must be on this object, because its isGrounded flag picks between
		// the run cycle and the jump frame.
		CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;

		if (controller.isGrounded == true)
			renderer.material.mainTexture = textures[index];

		else
			renderer.material.mainTexture = jumper;

		
	}
	
	else
	
		renderer.material.mainTexture = winner;

}

public void pleaseJump()
{ 
	JumpButton.doJump = true;
}

}
