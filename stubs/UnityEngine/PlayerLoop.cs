// Stand-in for Unity's engine (not Unity): the player loop that the host drives. It keeps the build
// list and the live objects, loads levels, and runs frames of 0.02 s: Start, Update, FixedUpdate,
// the coroutines whose wait is over, then OnGUI; Destroy and LoadLevel take effect at the frame's end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>The build list: each level's name and the host's code that makes its objects.</summary>
		public static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		public static readonly List<GameObject> objects = new List<GameObject>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static long frames, levelFrames;
		internal static int loadedLevel, nextLevel = -1;

		internal static double now { get { return frames * (double)Time.deltaTime; } }

		/// <summary>The old level's objects go, the new level's are made, then every Awake runs before any Start.</summary>
		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			loadedLevel = index;
			levelFrames = 0;
			levels[index].Value();
			foreach (GameObject obj in objects.ToArray())
				Wake(obj);
		}

		internal static void Wake(GameObject obj)
		{
			foreach (MonoBehaviour script in Scripts(obj))
				Call(script, "Awake");
		}

		public static void Frame()
		{
			frames++;
			levelFrames++;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray())
				scripts.AddRange(Scripts(obj));
			foreach (MonoBehaviour script in scripts.FindAll(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Call(script, "Update");
			foreach (MonoBehaviour script in scripts)
				Call(script, "FixedUpdate");
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.due <= now + 1e-6 && routines.Remove(routine) && !routine.owner.gameObject.destroyed)
					Step(routine);
			}
			GUI.BeginFrame();
			foreach (MonoBehaviour script in scripts)
			{
				GUI.Reset();
				Call(script, "OnGUI");
			}
			GUI.click = null;
			Input.down.Clear();
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			if (nextLevel >= 0)
			{
				int index = nextLevel;
				nextLevel = -1;
				Load(index);
			}
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject obj)
		{
			foreach (Component component in obj.components)
			{
				MonoBehaviour script = component as MonoBehaviour;
				if (script != null)
					yield return script;
			}
		}

		/// <summary>Calls a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour script, string name)
		{
			string key = script.GetType().FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null)
				return false;
			object result = method.Invoke(script, method.GetParameters().Length == 1 ? new object[] { null } : null);
			if (result is IEnumerator)
				Run(script, (IEnumerator)result);
			return true;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			Step(new Routine { owner = owner, steps = steps });
		}

		// Runs the routine up to its next yield and keeps it until that wait is over.
		static void Step(Routine routine)
		{
			if (!routine.steps.MoveNext())
				return;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.due = now + (wait == null ? Time.deltaTime : wait.seconds);
			routines.Add(routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
