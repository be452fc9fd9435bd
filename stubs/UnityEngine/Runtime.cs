// Stand-in for Unity's engine (not Unity): time, screen, input, saved preferences, resources and
// level loading, as the player loop and the host set them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)PlayerLoop.now; } }
		public static float deltaTime { get { return 0.02f; } }
		public static float timeSinceLevelLoad { get { return PlayerLoop.levelFrames * deltaTime; } }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public enum KeyCode { Escape }

	/// <summary>A phone has no keyboard or axes: the host sets the keys down in a frame.</summary>
	public static class Input
	{
		public static readonly HashSet<string> down = new HashSet<string>();

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}

		public static float GetAxis(string axisName)
		{
			return 0;
		}
	}

	/// <summary>Whole numbers by key, kept in a plain text file (a line "key value" each) that the host names.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] parts = line.Split(' ');
					values[parts[0]] = int.Parse(parts[1]);
				}
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + " " + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Resources
	{
		/// <summary>The texture of that name when Resources beside the build holds its file, else null.</summary>
		public static Object Load(string path)
		{
			bool found = File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
			return found ? new Texture2D { name = path } : null;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get { return PlayerLoop.loadedLevel; } }
		public static string loadedLevelName { get { return PlayerLoop.levels[PlayerLoop.loadedLevel].Key; } }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			PlayerLoop.nextLevel = index;
		}

		public static void LoadLevel(string name)
		{
			int index = PlayerLoop.levels.FindIndex(level => level.Key == name);
			if (index < 0)
				Console.WriteLine("Level '" + name + "' couldn't be loaded because it is not in the build list");
			else
				LoadLevel(index);
		}

		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}
}
