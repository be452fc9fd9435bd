// The host's part, which Unity's editor and player do for the game: the build list, each level's
// objects with the values a scene would give them, and the player's input, read as commands from
// standard input (click X Y, key NAME, send OBJECT MESSAGE, wait SECONDS, show), one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "save.txt");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>Registers the build list, opens the save file, loads the menu and shows its first frame.</summary>
	public static void Start(string saveFile)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.Open(saveFile);
		PlayerLoop.levels.Clear();
		PlayerLoop.levels.Add(new KeyValuePair<string, Action>("menu", Menu));
		for (int n = 1; n <= 40; n++)
			PlayerLoop.levels.Add(new KeyValuePair<string, Action>("mission" + n, Mission));
		PlayerLoop.Load(0);
		PlayerLoop.Frame();
	}

	public static void Command(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		float x, y;
		if (verb == "click" && words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
		{
			GUI.click = new Vector2(x, y);
			PlayerLoop.Frame();
		}
		else if (verb == "key" && words.Length == 2)
		{
			Input.down.Add(words[1]);
			PlayerLoop.Frame();
		}
		else if (verb == "send" && words.Length == 3)
		{
			GameObject obj = GameObject.Find(words[1]);
			if (obj == null)
				Console.WriteLine("no object " + words[1]);
			else
				obj.SendMessage(words[2]);
		}
		else if (verb == "wait" && words.Length == 2 && float.TryParse(words[1], out x))
		{
			for (int frames = (int)Math.Round(x / Time.deltaTime); frames > 0; frames--)
				PlayerLoop.Frame();
		}
		else if (verb == "show" && words.Length == 1)
			Show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	static void Show()
	{
		Console.WriteLine("level {0} {1} time {2:0.00}", Application.loadedLevel, Application.loadedLevelName, Time.timeSinceLevelLoad);
		foreach (GameObject obj in PlayerLoop.objects)
		{
			Renderer renderer = (Renderer)obj.GetComponent(typeof(Renderer));
			AudioSource audio = (AudioSource)obj.GetComponent(typeof(AudioSource));
			Texture texture = renderer == null ? null : renderer.material.mainTexture;
			Vector3 p = obj.transform.position;
			Console.WriteLine("object {0} ({1:0.00}, {2:0.00}, {3:0.00}) texture {4}{5}{6}", obj.name, p.x, p.y, p.z,
				texture == null ? "-" : texture.name, renderer != null && !renderer.enabled ? " hidden" : "", audio != null && audio.mute ? " muted" : "");
		}
		foreach (string control in GUI.drawn)
			Console.WriteLine(control);
	}

	static void Menu()
	{
		Make<menuStuff>("menu", typeof(AudioSource)).style = new GUIStyle();
		Make<CameraMover>("camera");
		Make<menuHands>("hands", typeof(Renderer));
		Make<menuspriteanimation>("mascot", typeof(Renderer));
		Make<loading>("loading", typeof(Renderer));
		Make<muteorno>("music", typeof(AudioSource));
		Make<Cloud>("cloud");
	}

	// Every mission has this layout. The zombies are made before the player, so that they see the
	// player's death (isDead1) before AlwaysMove clears it.
	static void Mission()
	{
		Make<zombiedeath>("zombie", typeof(BoxCollider), typeof(Animation), typeof(AudioSource), typeof(Renderer)).health = 6;
		Make<zombiedeath>("zombie2", typeof(BoxCollider), typeof(Animation), typeof(AudioSource), typeof(Renderer)).health = 6;
		AlwaysMove player = Make<AlwaysMove>("player", typeof(CharacterController), typeof(JumpButton), typeof(BigJump), typeof(SpriteAnimation), typeof(AudioSource), typeof(Renderer));
		player.speed = 3;
		player.transform.position = new Vector3(0, 2.162747f, 0);
		Make<FollowTransform>("camera").targetTransform = player.transform;
		// shoot mutes its first AudioSource: the shot's, as the shotgun is the weapon most stages use.
		shoot hud = Make<shoot>("hud", typeof(ParticleEmitter), typeof(ParticleRenderer));
		hud.audio2 = hud.gameObject.AddComponent<AudioSource>();
		hud.audio1 = hud.gameObject.AddComponent<AudioSource>();
		Make<weaponGraphics>("weapon", typeof(Renderer));
		Make<CoinPickup>("coin", typeof(Renderer), typeof(AudioSource));
		Make<BigJumpSwitch>("pad", typeof(Renderer), typeof(AudioSource));
		Make<Turbo>("turbo", typeof(AudioSource));
		Make<death1>("trap", typeof(AudioSource));
		Make<stagecomplete>("goal", typeof(AudioSource));
		spawnController defender = Make<spawnController>("defender", typeof(Renderer));
		defender.lose = defender.gameObject.AddComponent<AudioSource>();
		defender.win = defender.gameObject.AddComponent<AudioSource>();
		defender.stageTimer = defender.currentTime = 60;
		instantiator spawner = Make<instantiator>("spawner");
		spawner.spawnCycle = 5;
		spawner.zombieDir = 1;
		zombieSwipeDeath walker = Add<zombieSwipeDeath>(new GameObject("walker", false), typeof(ParticleSystem), typeof(AudioSource), typeof(Renderer));
		walker.health = 3;
		walker.minSpeed = 1;
		walker.maxSpeed = 2;
		walker.particle_system = (ParticleSystem)walker.GetComponent(typeof(ParticleSystem));
		spawner.prefab = walker.gameObject;
		Make<missioncomplete>("banner", typeof(Renderer));
		Make<howtoplaydestroy>("sign");
		Make<CoinCounter>("counter");
		Make<muteorno>("music", typeof(AudioSource));
		Make<genericspriteanimation>("torch", typeof(Renderer));
	}

	static T Make<T>(string name, params Type[] parts) where T : Component
	{
		return Add<T>(new GameObject(name), parts);
	}

	// Adds the script and its parts; every Texture field gets a blank placeholder named after it
	// (array items: the field's name and number, four of them).
	static T Add<T>(GameObject obj, params Type[] parts) where T : Component
	{
		T script = obj.AddComponent<T>();
		Fill(script);
		foreach (Type part in parts)
			Fill(obj.AddComponent(part));
		return script;
	}

	static void Fill(Component component)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (typeof(Texture).IsAssignableFrom(field.FieldType))
				field.SetValue(component, new Texture2D { name = field.Name });
			if (field.FieldType == typeof(Texture[]))
				field.SetValue(component, Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => (Texture)new Texture2D { name = field.Name + i }));
		}
	}
}
