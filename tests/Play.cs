using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example as a user does: each test starts it on a save file of its own, with the
/// statics it relies on set as a fresh process has them.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly string save = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

	protected Play()
	{
		menuStuff.mainMenu = true;
		menuStuff.worldMenu = false;
		menuStuff.chooseChar = 0;
		menuStuff.muteEverything = false;
		menuStuff.destroyAd = false;
		CameraMover.menuState = 0;
		shoot.gameplayType = 0;
		shoot.attackingAxe = false;
		weaponGraphics.useShotgun = false;
		AlwaysMove.isDead1 = false;
		AlwaysMove.supah = false;
		zombiedeath.resetZombie = false;
		BigJump.doJumper = false;
		JumpButton.doJump = false;
	}

	public void Dispose()
	{
		File.Delete(save);
	}

	/// <summary>Starts the example at the menu, with these lines ("key value") saved before.</summary>
	protected void Start(params string[] saved)
	{
		File.WriteAllLines(save, saved);
		Program.Start(save);
	}

	/// <summary>Starts the example and opens stage 1 from the stage select.</summary>
	protected void StartMission(params string[] saved)
	{
		Start(saved);
		Run("click 80 200", "click 80 150");
	}

	/// <summary>Runs the commands and returns what the example printed.</summary>
	protected string Run(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands)
				Program.Command(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected static T Script<T>(string objectName) where T : Component
	{
		return (T)GameObject.Find(objectName).GetComponent(typeof(T));
	}

	protected string Saved()
	{
		return File.ReadAllText(save);
	}
}
