/*
 * Cycles the inspector textures on this renderer at changeInterval seconds per frame, with no
 * state checks.
 */
using UnityEngine;

public class genericspriteanimation : MonoBehaviour {

public Texture[] textures; // assign these in the inspector
public Texture jumper;
public float changeInterval = 0.33f;

void Update()
{
   
	if (textures.Length == 0)
        return;

	// At 0.33 seconds and three textures, Time.time 2.0 gives index 6, which wraps to slot 0.
	int index = (int)(Time.time / changeInterval);
	index = index % textures.Length;

	renderer.material.mainTexture = textures[index];
	

}

}
