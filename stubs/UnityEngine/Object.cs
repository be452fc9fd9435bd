// Stand-in for Unity's engine (not Unity): objects, components and scripts, with only the members
// that the game's scripts call, and what the host needs to make a level's objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>The object goes at the end of the frame, and its coroutines stop.</summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}

		/// <summary>A copy of the GameObject and its components with their field values, woken like any new object.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			for (int i = 1; i < source.components.Count; i++)
				copy.AddComponent(source.components[i].GetType());
			for (int i = 1; i < source.components.Count; i++)
			{
				for (Type type = source.components[i].GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(copy.components[i], CopyOf(field.GetValue(source.components[i]), source, copy));
				}
			}
			PlayerLoop.Wake(copy);
			return copy;
		}

		// References to the original's own parts point at the copy's; each copy gets its own material.
		static object CopyOf(object value, GameObject source, GameObject copy)
		{
			if (value == source)
				return copy;
			Component component = value as Component;
			if (component != null && component.gameObject == source)
				return copy.components[source.components.IndexOf(component)];
			Material material = value as Material;
			if (material != null)
				return new Material { mainTexture = material.mainTexture };
			return value;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		/// <summary>For the host: a new object in the level, or, with inScene false, a prefab that does not run.</summary>
		public GameObject(string name, bool inScene = true)
		{
			this.name = name;
			AddComponent<Transform>();
			if (inScene)
				PlayerLoop.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public ParticleEmitter particleEmitter { get { return (ParticleEmitter)GetComponent(typeof(ParticleEmitter)); } }

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.objects.Find(o => o.name == name);
		}

		/// <summary>Calls the named method on every script of the object; a one-parameter one gets null.</summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.FindAll(c => c is MonoBehaviour))
				received |= PlayerLoop.Call(script, methodName);
			if (!received)
				Console.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Run(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		public Vector3 forward
		{
			get { return TransformDirection(Vector3.forward); }
			set { rotation = Quaternion.Euler(-Mathf.Rad2Deg * (float)Math.Asin(value.y / value.magnitude), Mathf.Rad2Deg * (float)Math.Atan2(value.x, value.z), 0); }
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
