/*
 * Drives a started mission through Play's text commands ("wait", "send", "click", "key", "show")
 * and checks what it prints, where its objects stand, which statics it leaves and what it writes
 * to the save file. Each test first calls StartMission or Start, and every later Run, At and
 * Script call relies on that start. Timing checks put two waits a short step apart, so the change
 * being tested must fall between them. Some tests set statics before starting, and only after the
 * Play constructor has reset the ones it lists.
 */
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	/// <summary>
	/// Looks the object up again on each call, so it gives the current position; if no object has
	/// that name, Find returns null and the property access throws.
	/// </summary>
	static Vector3 At(string objectName)
	{
		return GameObject.Find(objectName).transform.position;
	}

	static int Walkers()
	{
		// Counts spawned walkers by their clone name in PlayerLoop.objects, because
		// GameObject.Find would return only one of them.
		return PlayerLoop.objects.FindAll(o => o.name == "walker(Clone)").Count;
	}

	[Fact]
	public void ThePlayerRunsTowardMinusXThreeASecondAndEscapeLeaves()
	{
		StartMission();
		float x = At("player").x;
		Run("wait 1");
		// The third argument is a precision, so after one second the change in x must be -3 to two
		// decimal places.
		Assert.Equal(-3, At("player").x - x, 2);
		Assert.Equal(0, At("player").y);
		Assert.Contains("level 0 menu", Run("key escape", "show"));
	}

	[Fact]
	public void TwoJumpsAnAirtimeTheSecondStrongerAndLandingResetsTheCount()
	{
		StartMission();
		Run("wait 1");
		// A jump prints one sound whether it is sent as pleaseJump or made by a click, and the
		// 0.02 wait lets the rise begin before y is read.
		Assert.Equal("sound player\n", Run("send player pleaseJump", "wait 0.02"));
		float first = At("player").y;
		Assert.Equal("sound player\n", Run("click 10 400", "wait 0.02"));
		// Measured from the ground at 0, the second jump climbs more above the first height than
		// the first jump climbed, so it is the stronger one.
		Assert.True(At("player").y - first > first);
		Assert.Equal(2, JumpButton.jumpCount);
		// A third click in the air prints nothing and leaves jumpCount at two.
		Assert.Equal("", Run("click 10 400", "wait 0.02"));
		Assert.Equal(2, JumpButton.jumpCount);
		// Two seconds are enough to land, and landing sets jumpCount back to zero.
		Run("wait 2");
		Assert.Equal(0, At("player").y);
		Assert.Equal(0, JumpButton.jumpCount);
	}

	[Fact]
	public void ThePadHoldsForPointFourSecondsGivesThreeJumpsAndResetsOnDeath()
	{
		StartMission();
		Run("wait 1");
		Assert.Equal("sound pad\n", Run("send pad OnTriggerEnter"));
		Assert.Contains("object pad (0.00, 0.00, 0.00) texture afterJump", Run("wait 0.1", "show"));
		Assert.Equal(3, BigJump.jumpCount);
		Assert.True(At("player").y > 0);
		// doJumper is still set at 0.1 + 0.28 = 0.38 seconds and cleared by 0.40, which brackets
		// the hold.
		Run("wait 0.28");
		Assert.True(BigJump.doJumper);
		Run("wait 0.02");
		Assert.False(BigJump.doJumper);
		Assert.Equal(3, BigJump.jumpCount);
		// Dying on the trap turns the pad back to its beforeJump texture.
		Assert.Contains("object pad (0.00, 0.00, 0.00) texture beforeJump", Run("send trap OnTriggerEnter", "wait 0.2", "show"));
	}

	[Fact]
	public void TurboRunsFourTimesAsFastForPointSevenSeconds()
	{
		StartMission();
		Run("wait 1");
		float x = At("player").x;
		Assert.Equal("sound turbo\n", Run("send turbo OnTriggerEnter", "wait 0.5"));
		// Half a second at four times the normal 3 a second gives 0.5 × 12 = 6 toward minus x.
		Assert.Equal(-6, At("player").x - x, 2);
		// supah is still set at 0.5 + 0.18 = 0.68 seconds and cleared at 0.70.
		Run("wait 0.18");
		Assert.True(AlwaysMove.supah);
		Run("wait 0.02");
		Assert.False(AlwaysMove.supah);
	}

	[Fact]
	public void TheTrapKillsAfterPointOneSecondAndThePlayerGoesBackToTheStart()
	{
		StartMission();
		Run("wait 1");
		Assert.Equal("sound trap\n", Run("send trap OnTriggerEnter", "wait 0.08"));
		// At 0.08 seconds after touching the trap, the player is still running and has passed x
		// -3.
		Assert.True(At("player").x < -3);
		Run("wait 0.04");
		// By 0.12 seconds the player is back near the start and above the ground, and resetZombie
		// is set.
		Assert.True(At("player").x > -0.1 && At("player").y > 2);
		Assert.True(zombiedeath.resetZombie);
	}

	[Fact]
	public void ACoinHidesCountsIsSavedAndGoesAfterASecond()
	{
		StartMission("totalCoins 7");
		Assert.Equal("sound coin\nsound coin\n", Run("send coin OnTriggerEnter", "send coin OnTriggerEnter"));
		// The saved 7 plus two coins gives 9, which is already written to the save file and then
		// shown in the label.
		Assert.Contains("totalCoins 9", Saved());
		string shown = Run("wait 0.02", "show");
		Assert.Contains("object coin (0.00, 0.00, 0.00) texture disappear", shown);
		Assert.Contains("label 381 429 120 128 x 9", shown);
		// The coin is still there at 0.02 + 0.96 = 0.98 seconds and gone at 1.00.
		Assert.Contains("object coin", Run("wait 0.96", "show"));
		Assert.DoesNotContain("object coin", Run("wait 0.02", "show"));
	}

	[Fact]
	public void CoinsStopAtMaxCoins()
	{
		StartMission("totalCoins 99999999");
		Run("send coin OnTriggerEnter");
		// Starting at this total, one more coin leaves totalCoins unchanged.
		Assert.Equal(99999999, menuStuff.totalCoins);
	}

	[Fact]
	public void TheGoalStopsTheRunSavesTheStageAndTheMenuShowsTheNext()
	{
		StartMission();
		Run("wait 0.5");
		Assert.Equal("sound goal\n", Run("send goal OnTriggerEnter"));
		float x = At("player").x;
		Assert.Contains("texture winner", Run("wait 1", "show"));
		// Touching the goal stops the run, so x stays the same through the next second.
		Assert.Equal(x, At("player").x);
		// The save file holds "1 1" once the goal is reached, and 3.02 seconds later the menu
		// shows the button asserted below.
		Assert.Contains("1 1", Saved());
		string menu = Run("wait 2.02", "show");
		Assert.Contains("level 0 menu", menu);
		Assert.Contains("button 132 137 40 40 2", menu);
	}

	[Fact]
	public void ThePlayerWearsTheChosenCharacter()
	{
		// This is set after the constructor resets it to 0 and before the start; the player shows
		// areyouf1 first, one of three frames while running, and areyouf1 again after the goal.
		menuStuff.chooseChar = 2;
		StartMission();
		Assert.Contains("object player (-0.06, 2.14, 0.00) texture areyouf1", Run("wait 0.02", "show"));
		Assert.Matches("object player \\(.*\\) texture areyouf[123]\n", Run("wait 1", "show"));
		Run("send goal OnTriggerEnter");
		Assert.Contains("texture areyouf1\n", Run("wait 0.02", "show"));
	}

	[Fact]
	public void WeaponFlagsGoRunOverJetpackOverShotgunOverAxe()
	{
		StartMission();
		Assert.Contains("object weapon (0.00, 0.00, 0.00) texture shotgun", Run("wait 0.02", "show"));
		// With no flag set, the default shotgun gives the hud emitter minEnergy 0.5 and deals
		// damage 1.
		Assert.Equal(0.5f, Script<ParticleEmitter>("hud").minEnergy);
		Assert.Equal(1, shoot.weaponDamage);
		weaponGraphics weapon = Script<weaponGraphics>("weapon");
		// Each Awake resolves the flags by priority: axe alone gives 1, the static useShotgun
		// overrides it with 0, jetpack overrides both with 2 and no weapon texture, and run
		// overrides all of them with 3.
		weapon.useAxe = true;
		Run("send weapon Awake");
		Assert.Equal(1, shoot.gameplayType);
		weaponGraphics.useShotgun = true;
		Run("send weapon Awake");
		Assert.Equal(0, shoot.gameplayType);
		weapon.useJetPack = true;
		Run("send weapon Awake");
		Assert.Equal(2, shoot.gameplayType);
		Assert.Contains("object weapon (0.00, 0.00, 0.00) texture none", Run("wait 0.02", "show"));
		weapon.useRun = true;
		Run("send weapon Awake");
		Assert.Equal(3, shoot.gameplayType);
	}

	[Fact]
	public void TheAxeKeepsTheMenusChoiceAndSwingsWithItsOwnEmitter()
	{
		// Set before the start, and the mission keeps this choice rather than resetting it.
		shoot.gameplayType = 1;
		StartMission();
		Assert.Contains("object weapon (0.00, 0.00, 0.00) texture axe1", Run("wait 0.02", "show"));
		// The axe gives the hud emitter this maxEnergy, hides its renderer, deals 6 and moves the
		// hud to x -2.
		Assert.Equal(0.053f, Script<ParticleEmitter>("hud").maxEnergy);
		Assert.False(Script<ParticleRenderer>("hud").enabled);
		Assert.Equal(6, shoot.weaponDamage);
		Assert.Equal(-2, At("hud").x);
		// Key e swings at once to axe4, and after 0.32 seconds the frame is back to axe1.
		Assert.Contains("object weapon (0.00, 0.00, 0.00) texture axe4", Run("key e", "show"));
		Assert.True(Script<ParticleEmitter>("hud").emit);
		Assert.Contains("object weapon (0.00, 0.00, 0.00) texture axe1", Run("wait 0.32", "show"));
	}

	[Fact]
	public void AShotEmitsForHalfASecondAndNoneStartsWhileOneRuns()
	{
		StartMission();
		// Two presses print only one sound because the second shot is refused while the first one
		// emits.
		Assert.Equal("sound hud\n", Run("key e", "key e"));
		Assert.True(Script<ParticleEmitter>("hud").emit);
		// A click is still refused at 0.44 seconds; by 0.46 emission has stopped and a click fires
		// again.
		Assert.Equal("", Run("wait 0.44", "click 700 400"));
		Run("wait 0.02");
		Assert.False(Script<ParticleEmitter>("hud").emit);
		Assert.Equal("sound hud\n", Run("click 700 400"));
		shoot.gameplayType = 3;
		// When gameplayType is set to 3 after the start, the next frame shows no shootB.
		Assert.DoesNotContain("shootB", Run("wait 0.02", "show"));
	}

	[Fact]
	public void ShotsKillAZombieAndADeadOneNeitherHurtsNorTakesHits()
	{
		StartMission();
		Run("wait 0.02");
		zombiedeath zombie = Script<zombiedeath>("zombie");
		// At damage 1, five hits each print a sound and leave the zombie alive, and the sixth hit
		// kills it.
		for (int shot = 1; shot <= 5; shot++)
			Assert.Equal("sound zombie\n", Run("send zombie OnParticleCollision"));
		Assert.False(zombie.zombieDead);
		Run("send zombie OnParticleCollision");
		Assert.True(zombie.zombieDead);
		Assert.Contains("object zombie (0.00, 0.00, 0.00) texture dead", Run("wait 0.02", "show"));
		// A dead zombie's collider is 1 wide; further hits and touches print nothing, health stays
		// 0 and the player does not die.
		Assert.Equal(1, Script<BoxCollider>("zombie").size.x);
		Assert.Equal("", Run("send zombie OnParticleCollision", "send zombie OnTriggerEnter", "wait 0.2"));
		Assert.Equal(0, zombie.health);
		Assert.Equal(0, AlwaysMove.timesDied);
	}

	[Fact]
	public void AfterThePlayersDeathZombiesLiveAgainWithHealthWorkedOutAnew()
	{
		StartMission();
		Run("wait 0.02");
		// Touching a zombie kills the player, and by 0.12 seconds the health of both zombies has
		// been worked out again.
		Assert.Equal("sound zombie\n", Run("send zombie OnTriggerEnter", "wait 0.12"));
		// Each zombie sees the death, which is counted once.
		Assert.Equal(2.5f, AlwaysMove.timesDied);
		Assert.Equal(3, Script<zombiedeath>("zombie").health);
		Assert.Equal(3, Script<zombiedeath>("zombie2").health);
		Assert.True(At("player").x > -0.1);

		// The second start uses the axe: a zombie hit once and then revived by the player's death
		// on the trap comes back alive, with the health and width asserted below.
		shoot.gameplayType = 1;
		StartMission();
		Run("wait 0.02", "send zombie OnParticleCollision", "wait 0.02", "send trap OnTriggerEnter", "wait 0.16");
		zombiedeath zombie = Script<zombiedeath>("zombie");
		Assert.False(zombie.zombieDead);
		Assert.Equal(6 - 1 * 4, zombie.health);
		Assert.Equal(7.14f, Script<BoxCollider>("zombie").size.x);
		Assert.Contains("object zombie (0.00, 0.00, 0.00) texture textures", Run("show"));
	}

	[Fact]
	public void AWalkerMovesTakesTapsAndDiesStandingStill()
	{
		StartMission();
		Run("wait 0.1");
		float x = At("walker(Clone)").x;
		Run("wait 0.5");
		// Over half a second the walker moves between 0.49 and 1.01 along x.
		Assert.InRange(At("walker(Clone)").x - x, 0.49f, 1.01f);
		string taps = Run("send walker(Clone) OnTap", "send walker(Clone) OnTap", "send walker(Clone) OnTap");
		Assert.Equal("sound walker(Clone)\nsound walker(Clone)\nsound walker(Clone)\n", taps);
		// On the next frame after three taps its particles are on and it shows the dead texture.
		Assert.StartsWith("particles walker(Clone) 1\n", Run("wait 0.02", "show"));
		Assert.Contains("texture dead", Run("show"));
		x = At("walker(Clone)").x;
		// While dead it prints nothing and stays still for 0.9 seconds, and 0.1 seconds later its
		// particles stop and the object is gone.
		Assert.Equal("", Run("wait 0.9"));
		Assert.Equal(x, At("walker(Clone)").x);
		Assert.Equal("particles walker(Clone) 0\n", Run("wait 0.1"));
		Assert.Null(GameObject.Find("walker(Clone)"));
	}

	[Fact]
	public void TheSpawnerMakesAWalkerAfterARandomPartOfTheSpawnCycle()
	{
		StartMission();
		Run("wait 0.02");
		float spawnTime = Script<instantiator>("spawner").spawnTime;
		Assert.InRange(spawnTime, 2, 4);
		// One walker exists 0.1 seconds before spawnTime, at the spawner's height, and a second
		// one appears 0.1 seconds after it.
		Run("wait " + (spawnTime - 0.1f));
		Assert.Equal(1, Walkers());
		Assert.Equal(At("spawner").y, At("walker(Clone)").y);
		Run("wait 0.2");
		Assert.Equal(2, Walkers());
	}

	[Fact]
	public void AtZeroTheStageIsCompleteSavedAndTheMenuFollows()
	{
		StartMission();
		Assert.Contains("label 381 429 120 128 50\n", Run("wait 10", "show"));
		// The label reads 50 at ten seconds, nothing prints up to 58.9 seconds, and the end comes
		// by 59.1.
		Assert.Equal("", Run("wait 48.9"));
		string end = Run("wait 0.2");
		// Every walker dies once as the spawns stop.
		Assert.Equal("sound defender\n" + string.Concat(System.Linq.Enumerable.Repeat("particles walker(Clone) 1\n", Walkers())), end);
		Assert.False(spawnController.spawnZombies);
		Assert.Contains("1 1", Saved());
		string complete = Run("wait 0.02", "show");
		Assert.Contains("object banner (0.00, 0.00, 0.00) texture -\n", complete);
		Assert.Contains("texture dead", complete);
		// The stage is still loaded 2.8 seconds later, and the menu appears 0.2 seconds after
		// that.
		Assert.Contains("level 1 mission1", Run("wait 2.8", "show"));
		Assert.Contains("level 0 menu", Run("wait 0.2", "show"));
	}

	[Fact]
	public void ATouchAtTheDefenderFadesOutAndReloadsTheStageAndBackLeaves()
	{
		StartMission();
		Run("wait 2");
		Assert.Equal("sound defender\n", Run("send defender OnTriggerEnter"));
		Assert.False(spawnController.spawnZombies);
		// Touching the defender stops spawns; 1.24 seconds later the stage time is 3.24 and the
		// fade alpha is 0.77, and 0.02 seconds after that the stage restarts at time 0.
		string fading = Run("wait 1.24", "show");
		Assert.Contains("level 1 mission1 time 3.24", fading);
		Assert.Contains("texture 0 0 800 480 fadeOutTexture alpha 0.77", fading);
		Assert.Contains("level 1 mission1 time 0.00", Run("wait 0.02", "show"));
		Assert.Contains("level 0 menu", Run("click 10 50", "show"));
	}

	[Fact]
	public void TheSignGoesFifteenSecondsIn()
	{
		StartMission();
		// The sign still exists at 15 seconds and is gone 0.02 seconds later.
		Run("wait 15");
		Assert.NotNull(GameObject.Find("sign"));
		Run("wait 0.02");
		Assert.Null(GameObject.Find("sign"));
	}

	[Fact]
	public void SceneryDriftsFollowsLoopsMutesAndReadsCoinCounts()
	{
		// Start is used so that a level3Coins line can be saved, and then the same two clicks
		// StartMission makes open the stage.
		Start("level3Coins 4");
		Run("wait 0.5");
		Assert.True(At("cloud").x < 0);
		Run("click 80 200", "click 80 150", "wait 0.5");
		Assert.Equal(At("player").x, At("camera").x);
		Renderer torch = Script<Renderer>("torch");
		Texture frame = torch.material.mainTexture;
		// After 0.34 seconds the torch shows a different frame.
		Run("wait 0.34");
		Assert.NotEqual(frame.name, torch.material.mainTexture.name);
		// Muting in the middle of a run shows on the next frame.
		menuStuff.muteEverything = true;
		Assert.Contains("object music (0.00, 0.00, 0.00) texture - muted", Run("wait 0.02", "show"));
		Assert.Equal(4, CoinCounter.level3Coins);
	}
}
