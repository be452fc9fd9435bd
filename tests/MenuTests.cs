/*
 * Drives the menu through the host's commands. Each test starts the menu level, sometimes from
 * given save lines, sends clicks, keys and waits through Run, and then checks the printed controls
 * and objects, the save file or the scripts' static fields. A click is chosen to fall inside the
 * rect printed for a button: click 80 200 lands in "button 0 175 200 120 playB", which spans x 0
 * to 200 and y 175 to 295. A wait of 0.02 is one 0.02 s frame, so a wait 0.02 after a click lets
 * the next frame draw the screen that the click opened.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayCharactersAndCoinsOpenTheirMenusAndBackReturns()
	{
		Start();
		string main = Run("show");
		Assert.Contains("button 0 175 200 120 playB", main);
		Assert.Contains("object mascot (0.00, 0.00, 0.00) texture textures", main);
		Assert.DoesNotContain("label 381 372 120 128 x 0", main);
		string stages = Run("click 80 200", "wait 0.02", "show");
		Assert.Contains("button 66 137 40 40 1", stages);
		Assert.Contains("label 381 372 120 128 x 0", stages);
		Assert.Contains("object hands (0.00, 0.00, 0.00) texture appear", stages);
		Assert.Contains("object mascot (0.00, 0.00, 0.00) texture jumper", stages);
		Assert.Contains("button 0 175 200 120 playB", Run("click 10 400", "wait 0.02", "show"));
		string characters = Run("click 250 200", "wait 0.02", "show");
		Assert.Contains("button 60 198 160 96 derp", characters);
		Assert.Contains("object hands (0.00, 0.00, 0.00) texture disappear", characters);
		Run("click 10 400");
		Assert.Contains("button 60 175 200 120 buy 2000 coins", Run("click 400 200", "wait 0.02", "show"));
		Assert.Contains("button 0 175 200 120 playB", Run("click 10 400", "wait 0.02", "show"));
	}

	[Fact]
	public void TheSpeakerMutesTheMenuAndTheStages()
	{
		Start();
		// The speaker button spans x 622 to 851 and y 373 to 510, which holds 700 400.
		string muted = Run("click 700 400", "wait 0.02", "show");
		Assert.Contains("object menu (0.00, 0.00, 0.00) texture - muted", muted);
		Assert.Contains("object music (0.00, 0.00, 0.00) texture - muted", muted);
		Assert.Contains("button 622 373 229 137 mute", muted);
		// Stage 1's button spans x 66 to 106 and y 137 to 177, so 80 150 loads mission1 at that
		// frame's end, and wait 0.04 then runs two frames in it.
		Run("click 80 200", "click 80 150", "wait 0.04");
		foreach (string name in new[] { "player", "hud", "zombie", "pad", "turbo", "trap", "goal", "music", "walker(Clone)" })
			Assert.True(((AudioSource)GameObject.Find(name).GetComponent(typeof(AudioSource))).mute, name);
		// A muted AudioSource prints no sound line, so the trap's message and the key frame print
		// nothing at all.
		Assert.Equal("", Run("send trap OnTriggerEnter", "key e"));
		Run("key escape", "click 700 400", "wait 0.02");
		Assert.Contains("button 622 373 229 137 notmute", Run("show"));
		// The newline right after the dash shows that no muted mark follows the music object.
		Assert.Contains("object music (0.00, 0.00, 0.00) texture -\n", Run("show"));
	}

	[Fact]
	public void ABuyTakesTheCoinsSelectsAndIsSavedThenCostsNothing()
	{
		Start("totalCoins 2000");
		Run("click 250 200");
		// The character at 250 250 costs 800: the 2000 coins become 1200, and its x 800 price
		// label is no longer drawn.
		string bought = Run("click 250 250", "wait 0.02", "show");
		Assert.Equal(1, menuStuff.chooseChar);
		Assert.Equal(1200, menuStuff.totalCoins);
		Assert.Contains("derpina 1", Saved());
		Assert.Contains("totalCoins 1200", Saved());
		Assert.DoesNotContain("x 800", bought);
		Assert.Contains("button 180 198 160 96 check", bought);
		Assert.Contains("button 60 198 160 96 check", Run("click 100 250", "wait 0.02", "show"));
		Assert.Equal(0, menuStuff.chooseChar);
		// A second click on an owned character only selects it, so the coins stay 1200.
		Run("click 250 250");
		Assert.Equal(1, menuStuff.chooseChar);
		Assert.Equal(1200, menuStuff.totalCoins);
	}

	[Fact]
	public void TooFewCoinsChangeNothingAndTheExactPriceBuys()
	{
		Start("totalCoins 1200");
		// Too few coins: nothing is selected, spent or saved.
		Run("click 250 200", "click 700 250", "wait 0.02");
		Assert.Equal(0, menuStuff.chooseChar);
		Assert.Equal(1200, menuStuff.totalCoins);
		Assert.DoesNotContain("fyea", Saved());
		Assert.Contains("label 656 288 120 128 x 3500", Run("show"));
		// The character at 370 250 costs exactly the 1200 held, so it is selected and the coins
		// fall to 0.
		Run("click 370 250");
		Assert.Equal(2, menuStuff.chooseChar);
		Assert.Equal(0, menuStuff.totalCoins);
	}

	[Fact]
	public void CoinPacksAskTheStoreAndAddNothingUnpaid()
	{
		Start("totalCoins 5");
		string asked = Run("click 400 200", "click 100 200", "click 400 200", "click 600 200");
		Assert.Contains("purchase coins.2k_: not paid", asked);
		Assert.Contains("purchase coins.5k_true: not paid", asked);
		Assert.Contains("purchase coins.10k_: not paid", asked);
		Assert.Equal(5, menuStuff.totalCoins);
		// The save holds only the coins line, unchanged, since the AndroidPurchases stub never
		// reports a payment.
		Assert.Equal("totalCoins 5\n", Saved());
	}

	[Fact]
	public void RemoveAdsIsAskedForAndStaysUnpaid()
	{
		Start();
		Assert.Contains("purchase ads.remove_: not paid", Run("click 100 400"));
		Run("click 80 200");
		Assert.False(menuStuff.destroyAd);
	}

	[Fact]
	public void GamesAndFacebookOpenTheirPages()
	{
		Start();
		Assert.Equal("open market://search?q=pub:Example Games\n", Run("click 550 200"));
		Assert.Equal("open http://www.facebook.com/examplegames\n", Run("click 400 400"));
	}

	[Fact]
	public void AStageShowsOnceTheOneBeforeIsDoneAndAClickLoadsIt()
	{
		Start("1 1");
		shoot.gameplayType = 1;
		string stages = Run("click 80 200", "wait 0.02", "show");
		Assert.Contains("button 132 137 40 40 2", stages);
		Assert.DoesNotContain("button 198 137 40 40 3", stages);
		// 210 150 falls where stage 3's button would be (x 198 to 238), and that button is not
		// drawn, so the menu stays.
		Assert.Contains("level 0 menu", Run("click 210 150", "show"));
		// Stage 2's button spans x 132 to 172 and y 137 to 177. The load takes effect at the end
		// of the click's frame, so show already reports mission2, which is index 2 in the build
		// list.
		Assert.Contains("level 2 mission2", Run("click 150 150", "show"));
		Assert.True(menuStuff.loading);
		Assert.Equal(0, shoot.gameplayType);
	}

	[Fact]
	public void SavedStagesOneTo39AndCoinsAreReadAtMenuStart()
	{
		Start("1 1", "2 1", "5 1", "40 1", "totalCoins 30");
		// Keys 1, 2 and 5 are set, giving 3; key 40 does not count.
		Assert.Equal(3, Script<menuStuff>("menu").stagesComplete);
		Assert.Equal(30, menuStuff.totalCoins);
	}

	[Fact]
	public void QuitGameEndsTheProcess()
	{
		// Runs the host in a separate process, because the test checks its exit code and that the
		// show after QuitGame prints no level line. The 30 s wait bounds a hang.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" \"" + save + "\"");
		start.RedirectStandardInput = start.RedirectStandardOutput = true;
		using (Process example = Process.Start(start))
		{
			example.StandardInput.Write("send menu QuitGame\nshow\n");
			example.StandardInput.Close();
			Assert.True(example.WaitForExit(30000));
			Assert.NotEqual(0, example.ExitCode);
			Assert.DoesNotContain("level", example.StandardOutput.ReadToEnd());
		}
	}

	[Fact]
	public void TheCameraTakesTheMenuStatesPlaceAndStaysOutsideThem()
	{
		Start();
		CameraMover.menuState = 5;
		Run("wait 0.02");
		Assert.Equal(479.8227f, GameObject.Find("camera").transform.position.y);
		CameraMover.menuState = 9;
		Run("wait 0.02");
		// State 9 leaves the camera where state 5 put it.
		Assert.Equal(479.8227f, GameObject.Find("camera").transform.position.y);
	}
}
