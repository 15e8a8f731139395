using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program afresh and plays the game through its scenes and commands.
public class GameTests {
	/// <summary>
	/// Standard output and error both land here in the order written, so errors logged from a
	/// script sit beside the lines a test looks for.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so every test begins at the main menu just after
	/// the first load.
	/// </summary>
	public GameTests ()
	{
		Console.SetOut(output);
		Console.SetError(output);
		Start();
	}

	string Start (params string[] args)
	{
		// Only what the start itself prints is returned: the load of scene 0 and the frame that
		// follows it.
		output.GetStringBuilder().Clear();
		Application.Reset();
		Program.Start(args);
		return output.ToString();
	}

	string Play (params string[] commands)
	{
		// A command that throws prints the usage line instead of failing the test, so a missing
		// button or object shows up only as output the asserts then fail to find.
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
		{
			Program.Command(command);
		}
		return output.ToString();
	}

	/// <summary>
	/// Kills(2) gives two copies of "send LevelProgress ZombieProgress"; each runs one frame.
	/// </summary>
	static string[] Kills (int count, string counter = "LevelProgress")
	{
		return Enumerable.Repeat("send " + counter + " ZombieProgress", count).ToArray();
	}

	static int Count (string text, string line)
	{
		// Only whole lines equal to the given one count, so a longer line containing it does not.
		return text.Split('\n').Count(l => l == line);
	}

	// The ad showed once in the output, and one fetched afterwards is not shown again.
	void AssertHeyzapAdShownOnce (string output)
	{
		Assert.Equal(1, Count(output, "ad: Heyzap interstitial default shown"));
		HZInterstitialAd.fetch("default");
		// "wait 1" runs 50 frames of 0.02 s, and no "ad: " line of any kind may appear in them.
		Assert.DoesNotContain("ad: ", Play("wait 1"));
	}

	[Fact]
	public void SelectLevelsOpensLevelOneAndGoesBack ()
	{
		string screen = Play("load SelectLevel", "screen");
		// The trailing space tells the open style Level02 apart from the locked style Level02L.
		Assert.Contains("Button Level02L ", screen);
		Assert.DoesNotContain("Button Level02 ", screen);
		// Clicking a locked button loads no scene.
		Assert.DoesNotContain("scene ", Play("click Level02L"));
		string played = Play("click Level01");
		// The click sound, a clip named after scene and field, prints before the load of scene 2,
		// which is named "1".
		Assert.Contains("sound Levels SelectLevel/click\nscene 2 1\n", played);
		Assert.Contains("scene 0 MainMenu", Play("load SelectLevel", "click Back"));
	}

	[Fact]
	public void LevelSelectOpensTheFlaggedLevels ()
	{
		// Level1 opens from the start; the others need their PlayerPrefs flag set to 1, which
		// Reset clears between tests.
		Assert.Contains("scene 9 Level1", Play("load LevelSelect", "click level1"));
		Play("load LevelSelect");
		Assert.DoesNotContain("scene ", Play("click level2L"));
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("Level3", 1);
		PlayerPrefs.SetInt("Level4", 1);
		Assert.Contains("scene 10 Level2", Play("load LevelSelect", "click level2"));
		Assert.Contains("scene 11 Level3", Play("load LevelSelect", "click level3"));
		Assert.Contains("scene 12 Level4", Play("load LevelSelect", "click level4"));
		Assert.Contains("scene 0 MainMenu", Play("load LevelSelect", "click backBtn"));
	}

	[Fact]
	public void TimerCountsDownStandsStillWhilePausedAndEndsTheGame ()
	{
		// Scene 2 starts at 60 s; "wait 10" runs 500 frames of 0.02 s, leaving 50.
		Assert.Contains("Label Timer \"  50  \"", Play("load 2", "wait 10", "screen"));
		// While paused the time scale is 0, so 500 more frames leave the timer at 50.
		Assert.Contains("Label Timer \"  50  \"", Play("click pause_btn", "wait 10", "click resume", "screen"));
		// 49 more seconds leave 1, and the last second ends the game.
		Assert.DoesNotContain("Game Over", Play("wait 49", "screen"));
		Assert.Contains("Box gOver_back \"Game Over\"", Play("wait 1", "screen"));
	}

	[Fact]
	public void ScoreAddsKillsAndTimeLeft ()
	{
		Play("load 2");
		// The 20 reaches every script on GUI as the int argument of LevelCompleteUpdate.
		Assert.Contains("Label Score \"  250  \"", Play("send GUI ScoreUpdate", "send GUI LevelCompleteUpdate 20", "screen"));
	}

	[Fact]
	public void KillsCompleteTheLevel ()
	{
		Play("load 2");
		Play(Kills(2));
		// Two kills complete scene 2, but the box waits: 1.9 s is 95 frames and not yet enough,
		// while 0.1 s more, 100 frames in all, is.
		Assert.DoesNotContain("Box backGround", Play("wait 1.9", "screen"));
		AssertCompleteWithoutErrors(Play("wait 0.1", "screen"));

		Start();
		// "add" makes a new object Counter, since none has that name; with its own counter the box
		// shows on the second kill with no wait.
		Play("load 2", "add Counter LevelProgress", "send Counter ZombieProgress");
		Assert.DoesNotContain("Box backGround", Play("screen"));
		AssertCompleteWithoutErrors(Play("send Counter ZombieProgress", "screen"));

		Start();
		Play("load 2", "add Counter LevelProgress3");
		// LevelProgress3 needs 42 kills: 41 leave no box and the 42nd shows it.
		Play(Kills(41, "Counter"));
		Assert.DoesNotContain("Box backGround", Play("screen"));
		AssertCompleteWithoutErrors(Play("send Counter ZombieProgress", "screen"));
	}

	// The completion screen shows, and no script's GUI call failed on the way.
	static void AssertCompleteWithoutErrors (string output)
	{
		Assert.Contains("Box backGround", output);
		// An exception thrown inside a script is logged with its type name rather than thrown, so
		// searching the text is how a failure is seen.
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void LevelCompleteScoresAndUnlocksTheNextLevel ()
	{
		Play("load 2", "send GUI ScoreUpdate");
		Play(Kills(2));
		Assert.Contains("Label LevelScore \"  630  \"", Play("wait 2", "screen"));
		// restart reloads scene 2, named "1".
		Assert.Contains("scene 2 1", Play("click restart"));
		Play(Kills(2));
		// The first completion's Next returns to the main menu instead of scene 3, yet unlocks
		// Level02 on SelectLevel.
		string next = Play("wait 2", "click Next");
		Assert.Contains("scene 0 MainMenu", next);
		Assert.DoesNotContain("scene 3", next);
		Assert.Contains("Button Level02 ", Play("load SelectLevel", "screen"));

		Play("load 2");
		Play(Kills(2));
		// With the level now unlocked, Next goes on to scene 3, named "2".
		Assert.Contains("scene 3 2", Play("wait 2", "click Next"));

		// Scene 6 is the last numbered level and needs 5 kills; its completion has no Next button.
		Play("load 6");
		Play(Kills(5));
		string last = Play("wait 2", "screen");
		Assert.Contains("Box backGround", last);
		Assert.DoesNotContain("Button Next", last);
	}

	[Fact]
	public void MotorcycleLevelCompleteUnlocksAndGoesOn ()
	{
		// score is static, so set writes it once with no instance; isComplete is an instance
		// field, set on every live LevelCompleteGUI.
		Play("load Level1", "set Motorcycle_Controller.score 120");
		string complete = Play("set LevelCompleteGUI.isComplete true", "wait 1", "screen");
		AssertHeyzapAdShownOnce(complete);
		Assert.Contains("Label Score \"Congratulations! Your Score is: 120\"", complete);
		// Next from Level1, scene 9, loads Level2, scene 10, and the level-select screen then
		// shows level2 open.
		Assert.Contains("scene 10 Level2", Play("click Next"));
		Assert.Contains("Button level2 ", Play("load LevelSelect", "screen"));

		// set runs one frame, and screen reads that frame's repaint pass, so no wait is needed
		// before it.
		Play("load Level4", "set LevelCompleteGUI.isComplete true");
		Assert.DoesNotContain("Button Next", Play("screen"));
	}

	[Fact]
	public void GameOverRestartsOrLeaves ()
	{
		Play("load 2");
		string over = Play("set GameOver.isOver true", "wait 1", "screen");
		AssertHeyzapAdShownOnce(over);
		Assert.Contains("Box gOver_back \"Game Over\"", over);
		Assert.Contains("scene 2 1", Play("click restart"));
		// click finds its button among the controls of the last repaint, so the set, which runs a
		// frame, must come before clicking MainMenu.
		Assert.Contains("scene 0 MainMenu", Play("set GameOver.isOver true", "click MainMenu"));
	}

	[Fact]
	public void PauseStopsTimeAndOffersItsMenu ()
	{
		Play("load 2");
		string paused = Play("click pause_btn", "screen");
		// screen prints the time scale with the invariant culture, so a paused game reads
		// "timeScale 0".
		Assert.Contains("timeScale 0", paused);
		Assert.Contains("Box guiBox \"Paused\"", paused);
		string resumed = Play("click resume", "screen");
		Assert.Contains("timeScale 1", resumed);
		Assert.Contains("Button pause_btn", resumed);
		Assert.Contains("scene 2 1", Play("click pause_btn", "click restart"));
		Assert.Contains("scene 0 MainMenu", Play("click pause_btn", "click MainMenu"));

		// With the quit dialog open, the pause button is not drawn.
		Play("load 2", "set InExitGameGUI.isQuit true");
		Assert.DoesNotContain("pause_btn", Play("screen"));
	}

	[Fact]
	public void QuitDialogStopsTimeUntilAnswered ()
	{
		Play("load 2");
		string dialog = Play("set InExitGameGUI.isQuit true", "screen");
		Assert.Contains("timeScale 0", dialog);
		Assert.Contains("Label Quit ", dialog);
		// "wait 0.02" is exactly one frame.
		string closed = Play("click no", "wait 0.02", "screen");
		Assert.Contains("timeScale 1", closed);
		Assert.DoesNotContain("Label Quit ", closed);
		Assert.False(Application.hasQuit);
		Play("set InExitGameGUI.isQuit true", "click yes");
		// yes calls Application.Quit, which only sets hasQuit, the flag Main's loop stops on.
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void ExitScreenQuitsOrGoesBack ()
	{
		Assert.Contains("scene 0 MainMenu", Play("load Exit", "click no"));
		// With "loaded" saved as 8, Escape sends the exit screen to scene 8; the key is down only
		// in the frame its command runs.
		PlayerPrefs.SetInt("loaded", 8);
		Assert.Contains("scene 8 LevelSelect", Play("load Exit", "key Escape"));
		Play("load Exit", "click yes");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void UnderAttackBoxShowsWhileAttacked ()
	{
		Play("load 2");
		Assert.Contains("Box attackBox", Play("set UnderAttackGUI.isAttack true", "screen"));
		Assert.DoesNotContain("Box attackBox", Play("set UnderAttackGUI.isAttack false", "screen"));
	}

	[Fact]
	public void PlayerSoundsUnlessSilenced ()
	{
		Play("load 2");
		string sounds = Play("send Player Death", "send Player GotHit");
		// Clips are named after scene and field, so scene "1" gives 1/PlayerDeath and 1/PlayerHit.
		Assert.Contains("sound Player 1/PlayerDeath", sounds);
		Assert.Contains("sound Player 1/PlayerHit", sounds);
		// Sound set to 1 silences both.
		PlayerPrefs.SetInt("Sound", 1);
		Assert.DoesNotContain("sound ", Play("send Player Death", "send Player GotHit"));
	}

	[Fact]
	public void MusicFollowsTheScenesOnOneKeptObject ()
	{
		// Each load sets the clip on the object still named GameMusic, using the clip of the scene
		// just loaded.
		Assert.Contains("clip GameMusic SelectLevel/sound", Play("load SelectLevel"));
		Assert.Contains("clip GameMusic 1/sound", Play("load 2"));
		Assert.Contains("clip GameMusic MainMenu/sound", Play("load MainMenu"));
		UnityEngine.Object.Destroy(GameObject.Find("GameMusic"));
		// Assert.Null checks the reference, not the engine's ==, so it passes only when no
		// GameMusic is left at all; a second one kept from the MainMenu reload would fail it.
		Assert.Null(GameObject.Find("GameMusic"));
	}

	[Fact]
	public void AdsShowAndHide ()
	{
		// Start's own output is included, so the single shown line counts from the first frame;
		// Show prints only when the banner's state changes.
		string menu = Start() + Play("wait 1");
		Assert.Equal(1, Count(menu, "ad: banner MainMenu/BannerID shown"));
		// The interstitial is ready the frame after its load and showing uses it up, so 50 frames
		// give one shown line.
		string interstitial = Play("set AdmobAdds.GameOver_Interstitial true", "wait 1");
		Assert.Equal(1, Count(interstitial, "ad: interstitial MainMenu/InterstitialID shown"));
		Assert.Contains("ad: banner MainMenu/BannerID hidden", Play("set AdmobAdds.MainMenu_Banner false", "send Ads Hide_Banner"));
		string level = Play("load 2");
		// Loading scene 2 destroys the main menu's ads; ids are string fields named SCENE/FIELD,
		// so scene 2's read 1/InterstitialID.
		Assert.Contains("ad: banner MainMenu/BannerID destroyed", level);
		Assert.Contains("ad: interstitial MainMenu/InterstitialID destroyed", level);
		Assert.Contains("ad: interstitial 1/InterstitialID destroyed", Play("send Ads Hide_Interstitial"));
	}

	[Fact]
	public void ALargerScreenScalesEveryControl ()
	{
		// One session covering the game's screens, replayed at 2560x1000: twice the default 1280
		// across and 1.25 times the 800 down.
		string[] session = {
			"load SelectLevel", "screen", "load LevelSelect", "screen", "load Exit", "screen",
			"load 2", "set UnderAttackGUI.isAttack true", "screen", "click pause_btn", "screen",
			"set InExitGameGUI.isQuit true", "set GameOver.isOver true", "screen", "set LevelComplete.isComplete true", "screen",
			"load Level1", "set LevelCompleteGUI.isComplete true", "screen" };
		string[] native = Play(session).Split('\n');
		Start("2560", "1000");
		string[] large = Play(session).Split('\n');
		// Lines that are not controls must match unchanged, and the counts must agree.
		Assert.Equal(native.Length, large.Length);
		for (int i = 0; i < native.Length; i++)
		{
			Assert.Equal(Scaled(native[i]), large[i]);
		}
	}

	// A control's line with its rectangle scaled by 2 across and 1.25 down.
	static string Scaled (string line)
	{
		// The rectangle follows the closing quote and one space; with no quote LastIndexOf gives
		// -1, end is 1, and the line stays as it is.
		int end = line.LastIndexOf('"') + 2;
		if (end < 2)
		{
			return line;
		}
		float[] n = line.Substring(end).Split(',', ' ', 'x').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		// For example "0,100 160x100" becomes "0,125 320x125".
		return line.Substring(0, end) + string.Format(CultureInfo.InvariantCulture, "{0},{1} {2}x{3}", n[0] * 2, n[1] * 1.25f, n[2] * 2, n[3] * 1.25f);
	}

	[Theory]
	[InlineData(2, 60)]
	[InlineData(3, 70)]
	[InlineData(4, 80)]
	[InlineData(5, 90)]
	[InlineData(6, 99)]
	public void EachLevelHasItsOwnTime (int scene, int seconds)
	{
		// The timer's start value is read right after the load, before any time passes.
		Assert.Contains("Label Timer \"  " + seconds + "  \"", Play("load " + scene, "screen"));
	}

	[Theory]
	[InlineData(3, 3)]
	[InlineData(4, 3)]
	[InlineData(5, 4)]
	[InlineData(6, 5)]
	public void EachLevelHasItsOwnKillTarget (int scene, int kills)
	{
		Play("load " + scene);
		Play(Kills(kills - 1));
		// One kill short, 3 s (150 frames) bring no completion; the last kill then shows the box
		// within 2.1 s (105 frames).
		Assert.DoesNotContain("Box backGround", Play("wait 3", "screen"));
		Play(Kills(1));
		Assert.Contains("Box backGround", Play("wait 2.1", "screen"));
	}

	[Theory]
	[InlineData(4, 3)]
	[InlineData(5, 4)]
	[InlineData(6, 5)]
	public void UnlockedSceneOpensEveryLevelBelowIt (int unlocked, int level)
	{
		// LevelUnlocked N opens Level02 up to Level0(N-1): for 5, Level02 to Level04 open,
		// Level05L stays locked, and Level04 loads scene 5, named "4".
		PlayerPrefs.SetInt("LevelUnlocked", unlocked);
		string screen = Play("load SelectLevel", "screen");
		for (int open = 2; open <= 5; open++)
		{
			Assert.Contains("Button Level0" + open + (open <= level ? " " : "L "), screen);
		}
		Assert.Contains("scene " + (level + 1) + " " + level, Play("click Level0" + level));
	}

	[Fact]
	public void MusicWithoutGameMusicIsLoggedAndTheSceneGoesOn ()
	{
		// Destroy takes GameMusic out of the object list, so SelectLevel finds none; its script's
		// exception is logged and the buttons are still drawn.
		UnityEngine.Object.Destroy(GameObject.Find("GameMusic"));
		string scene = Play("load SelectLevel", "screen");
		Assert.Contains("NullReferenceException", scene);
		Assert.Contains("Button Level01 ", scene);
	}
}
