// Stand-in for Unity's engine (not Unity): textures, renderers, sound, the character controller,
// colliders and the legacy particles, each doing only what the scripts ask of it. Nothing is drawn.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool enabled = true;
	}

	public class AudioSource : Component
	{
		public bool mute;

		public void Play()
		{
			if (!mute)
				Console.WriteLine("sound " + gameObject.name);
		}
	}

	/// <summary>Moves over a flat ground at y = 0.</summary>
	public class CharacterController : Component
	{
		public bool isGrounded { get; private set; }

		/// <summary>Adds the motion and stops at the ground.</summary>
		public void Move(Vector3 motion)
		{
			Vector3 position = transform.position + motion;
			isGrounded = position.y <= 0;
			if (isGrounded)
				position.y = 0;
			transform.position = position;
		}

		/// <summary>Moves by speed times deltaTime, y left out.</summary>
		public void SimpleMove(Vector3 speed)
		{
			speed.y = 0;
			Move(speed * Time.deltaTime);
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public float minEnergy, maxEnergy;
		public Vector3 worldVelocity;
	}

	public class ParticleRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public void Emit(int count)
		{
			Console.WriteLine("particles " + gameObject.name + " " + count);
		}
	}

	public class Animation : Component
	{
		public void Play() { }
	}

	public class GUISkin : Object { }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}
}
