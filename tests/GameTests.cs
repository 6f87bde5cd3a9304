/*
 * Plays the game through Example's commands and checks the printed screen, saved counts and a few
 * static flags; every test begins with Example.Start, directly or through Open, so statics and
 * saved settings start cleared. The layout is Build's: Collectable and Deadly one and two units
 * right of the player, Path and Done one and two units up, so two right presses die and two up
 * presses finish.
 */
using UnityEngine;
using Xunit;

// The game keeps static state (Perfect flags, music flags, PlayerPrefs): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of the game, played through the example as a user would, then the rules it rests on.</summary>
public class GameTests
{
	/// <summary>
	/// Matches the names in Example.Start, where the fourth level has a lower-case l.
	/// </summary>
	static string Level(int n) { return n == 4 ? "level 4" : "Level " + n; }
	/// <summary>
	/// Level 1 saves under the bare key; level n appends n.
	/// </summary>
	static string Key(int n) { return n == 1 ? "HighScore" : "HighScore" + n; }

	static string Open(string scene, string mover = "Grid")
	{
		Example.Start(mover);
		// Run's idle second lets the load finish, so the returned screen is already the new scene.
		return Example.Run("load " + scene);
	}

	[Fact]
	public void StartScreenClickStartsLevel1AndEscapeOpensPicker()
	{
		Example.Start("Grid");
		Assert.StartsWith("scene: Level 1\n", Example.Run("click"));
		Example.Start("Grid");
		Assert.StartsWith("scene: levelpicker\n", Example.Run("key escape"));
	}

	[Fact]
	public void EachLevelButtonLoadsItsScene()
	{
		Open("levelpicker");
		Assert.StartsWith("scene: Intro\n", Example.Run("press Dugme"));
		// Each press leaves the picker, so it is reloaded before the next button is looked up.
		for (int n = 2; n <= 16; n++)
		{
			Example.Run("load levelpicker");
			Assert.StartsWith("scene: " + Level(n) + "\n", Example.Run("press Dugme" + n));
		}
	}

	[Fact]
	public void OtherButtonsLoadTheirScenes()
	{
		Open("levelpicker");
		Assert.StartsWith("scene: Credits\n", Example.Run("press CreditsButton"));
		Assert.StartsWith("scene: levelpicker\n", Example.Run("press back"));
		Example.Run("press CreditsButton");
		Assert.StartsWith("scene: novosranje\n", Example.Run("press staroSranje"));
		Assert.StartsWith("scene: sranje2\n", Example.Run("press novoSranje"));
		// The picker's handlers were cleared when the scene changed, so its buttons can no longer
		// be pressed.
		Assert.Equal("There is no button named Dugme here.", Example.Run("press Dugme"));
	}

	[Fact]
	public void DeathAddsToTheLevelsCountAndReloadsIt()
	{
		Assert.Contains("text countText: \"X\"", Open("Level 1"));
		// Saved before the reload so the level reads 2; dying adds one for 3, and the rebuilt
		// scene puts the player back at the origin.
		PlayerPrefs.SetInt("HighScore", 2);
		Example.Run("load Level 1");
		Example.Run("key right");
		string screen = Example.Run("key right");
		Assert.StartsWith("scene: Level 1\n", screen);
		Assert.Contains("text countText: \"3\"", screen);
		Assert.Contains("player: (0, 0)", screen);
		Assert.Equal(3, PlayerPrefs.GetInt("HighScore", 0));
	}

	[Fact]
	public void EachLevelCountsItsOwnDeathsUnderItsOwnKey()
	{
		Example.Start("Grid");
		for (int n = 1; n <= 16; n++)
		{
			Example.Run("load " + Level(n));
			Example.Run("key right");
			// The second step right hits Deadly; levels up to n hold 1 and later keys are still
			// unwritten.
			Assert.Contains("text countText: \"1\"", Example.Run("key right"));
			for (int k = 1; k <= 16; k++)
				Assert.Equal(k <= n ? 1 : 0, PlayerPrefs.GetInt(Key(k), 0));
		}
		string picker = Example.Run("load levelpicker");
		for (int n = 1; n <= 16; n++)
			Assert.Contains("text countText" + n + ": \"1\" " + Color.red, picker);
	}

	[Fact]
	public void DeathlessFinishesAreMarkedPerfectAndAllSixteenThankThePlayer()
	{
		Example.Start("Grid");
		string picker = null;
		for (int n = 1; n <= 16; n++)
		{
			Assert.DoesNotContain("Awesome", picker ?? "");
			Example.Run("load " + Level(n));
			// Up onto Path, then up onto Done, which returns to the picker with no deaths.
			Example.Run("key up");
			picker = Example.Run("key up");
			Assert.StartsWith("scene: levelpicker\n", picker);
			Assert.Contains("text countText" + n + ": \"Perfect\" " + Color.blue, picker);
		}
		Assert.Contains("text opa1: \"You are\"", picker);
		Assert.Contains("text opa2: \"Awesome\"", picker);
		Assert.Contains("text opa3: \"thanks for playing\"", picker);
		Assert.Contains("text opa4: \"<3\"", picker);
	}

	[Fact]
	public void FinishWithDeathsSavedSetsNoPerfect()
	{
		Open("level 4");
		// Two steps right die once and reload; the two ups then finish with that death saved.
		Example.Run("key right");
		Example.Run("key right");
		Example.Run("key up");
		string picker = Example.Run("key up");
		Assert.StartsWith("scene: levelpicker\n", picker);
		Assert.Contains("text countText4: \"1\" " + Color.red, picker);
		Assert.False(Explode.jelKul4);
	}

	[Fact]
	public void PlayerCollectsOnlyWhatItTouches()
	{
		Open("Level 1");
		// At (1, 0.5) the rock overlaps the Collectable but is a whole unit from the player; the
		// Collectable survives, so only the player collects, and the rock is moved off before the
		// step right.
		var rock = new GameObject("rock");
		rock.tag = "Deadly";
		rock.AddComponent<Collider2D>();
		rock.transform.position = new Vector3(1, 0.5f, 0);
		Example.Wait(1);
		Assert.NotNull(GameObject.Find("Collectable"));
		rock.transform.position = new Vector3(5, 5, 0);

		string screen = Example.Run("key right");
		Assert.Null(GameObject.Find("Collectable"));
		// The one-shot sound object stays listed as playing until a level loads.
		Assert.Contains("playing: One shot audio (klik)", screen);
	}

	[Fact]
	public void ScoreboardShowsXCountOrPerfect()
	{
		Example.Start("Grid");
		PlayerPrefs.SetInt("HighScore2", 3);
		PlayerPrefs.SetInt("HighScore3", 5);
		// Set after Start, whose reset clears static fields; though HighScore3 is saved too,
		// Perfect is shown for level 3.
		Explode.jelKul3 = true;
		string picker = Example.Run("load levelpicker");
		Assert.Contains("text countText1: \"X\" " + Color.black, picker);
		Assert.Contains("text countText2: \"3\" " + Color.red, picker);
		Assert.Contains("text countText3: \"Perfect\" " + Color.blue, picker);
		Assert.Contains("text opa1: \"\"", picker);
	}

	[Fact]
	public void ResetClearsEveryCountAndFlag()
	{
		Example.Start("Grid");
		for (int n = 1; n <= 16; n++)
			PlayerPrefs.SetInt(Key(n), n);
		Explode.jelKul1 = Explode.jelKul16 = true;
		Example.Run("load levelpicker");
		string picker = Example.Run("press ResetButtonScript");
		for (int n = 1; n <= 16; n++)
		{
			// A default of -1 proves each key is written as 0 rather than removed.
			Assert.Equal(0, PlayerPrefs.GetInt(Key(n), -1));
			Assert.Contains("text countText" + n + ": \"X\" " + Color.black, picker);
		}
	}

	[Fact]
	public void GridStepsOneUnitAtATime()
	{
		Open("Level 1");
		// One key frame starts a whole-unit step that the idle second completes.
		Assert.Contains("player: (-1, 0)", Example.Run("key left"));
		for (int i = 0; i < 5; i++)
		{
			Input.keys.Add("left");
			Engine.Step(Example.Frame);
		}
		// Five held frames carry the player halfway from -1 to -2; the up press that follows
		// mid-step brings no move, so only the step left completes.
		Assert.Equal(-1.5f, GameObject.Find("Player").transform.position.x, 4);
		Assert.Contains("player: (-2, 0)", Example.Run("key up"));
		Assert.Contains("player: (-2, 1)", Example.Run("key up"));
		Assert.Contains("player: (-2, 0)", Example.Run("key down"));
	}

	[Fact]
	public void AxesMoveOneUnitPerSecond()
	{
		Open("Level 1", "Pomeranje");
		// 25 frames at one unit per second move half a unit.
		Assert.Contains("player: (-0.5, 0)", Example.Run("axis -1 0 0.5"));
		Assert.Contains("player: (-0.5, 0.5)", Example.Run("axis 0 1 0.5"));
	}

	[Fact]
	public void SwipeMovesAlongItsMainAxisWhenLongAndQuickEnough()
	{
		Open("Level 1", "SwipeScript");
		// 40 pixels is too short and 0.6 seconds too slow to move; with 60 left and 50 up the
		// larger component decides the direction.
		Assert.Contains("player: (0, 0)", Example.Run("swipe -40 0 0.1"));
		Assert.Contains("player: (0, 0)", Example.Run("swipe -60 0 0.6"));
		Assert.Contains("player: (-1, 0)", Example.Run("swipe -60 50 0.3"));
		Assert.Contains("player: (-1, 1)", Example.Run("swipe 50 60 0.3"));
		// Without the idle second the player is caught a quarter of the way from 1 toward 0; the
		// next swipe down still carries it on to -1.
		Example.Swipe(0, -60, 0.1f);
		Assert.Equal(0.75f, GameObject.Find("Player").transform.position.y, 4);
		Assert.Contains("player: (-1, -1)", Example.Run("swipe 0 -60 0.1"));
	}

	[Fact]
	public void TouchMovesOnlyPastNinetyPixelsAndAtRest()
	{
		Open("Level 1", "Touches");
		// 80 pixels leave the player still; 100 pixels move it one unit.
		Assert.Contains("player: (0, 0)", Example.Run("swipe -80 0 0.1"));
		Assert.Contains("player: (-1, 0)", Example.Run("swipe -100 0 0.1"));
		Assert.Contains("player: (-1, 1)", Example.Run("swipe 0 100 0.1"));
		Assert.Contains("player: (-1, 0)", Example.Run("swipe 0 -100 0.1"));
		// Caught at -1.15 mid-move, the player ignores the swipe that follows and only finishes
		// its step to -2.
		Example.Swipe(-100, 0, 0.1f);
		Assert.Equal(-1.15f, GameObject.Find("Player").transform.position.x, 4);
		Assert.Contains("player: (-2, 0)", Example.Run("swipe -100 0 0.1"));
	}

	[Fact]
	public void GameMusicStartsOnceAndStopsInAkoTrebaLol()
	{
		Example.Start("Grid");
		var first = GameObject.Find("Game Music").audio;
		Example.Run("load Level 1");
		// The Intro music object survives the load into Level 1 and is still playing.
		Assert.True(first.isPlaying);
		Assert.Contains(first, GameObject.FindObjectsOfType<AudioSource>());
		first.Stop();
		// After the stop, reloading Intro leaves no Game Music playing; Ako treba lol stops it and
		// a later Intro plays it again.
		Assert.DoesNotContain("playing: Game Music", Example.Run("load Intro"));
		first.Play();
		Assert.DoesNotContain("playing: Game Music", Example.Run("load Ako treba lol"));
		Assert.Contains("playing: Game Music (game music)", Example.Run("load Intro"));
	}

	[Fact]
	public void OnlyTheFirstMusicObjectSurvivesAndPlays()
	{
		Assert.Contains("playing: Music (song)", Open("novosranje"));
		var first = GameObject.Find("Music");
		first.audio.Stop();
		// Reloading keeps only the first Music object and restarts its stopped source.
		Example.Run("load novosranje");
		Assert.Single(GameObject.FindObjectsOfType<MyUnitySingleton>());
		Assert.Same(first, GameObject.Find("Music"));
		Assert.True(first.audio.isPlaying);
	}

	[Fact]
	public void MusicSwitchPlaysItsClipOnGameMusic()
	{
		Example.Start("Grid");
		Example.Run("load novosranje");
		GameObject.Find("Game Music").audio.Stop();
		// The Game Music object kept from Intro plays the proba clip once sranje2 loads.
		Assert.Contains("playing: Game Music (proba)", Example.Run("press novoSranje"));
	}

	[Fact]
	public void PathTileAnimatesAndSoundsOnce()
	{
		Assert.Contains("animator Path: AnimState 0", Open("Level 1"));
		string screen = Example.Run("key up");
		Assert.Contains("animator Path: AnimState 1", screen);
		Assert.Contains("playing: Path (step)", screen);
		var tile = GameObject.Find("Path");
		tile.audio.Stop();
		// With sound and animation reset by hand, stepping off and back on animates the tile again
		// but gives no second step sound.
		tile.GetComponent<Animator>().SetInteger("AnimState", 0);
		Example.Run("key down");
		screen = Example.Run("key up");
		Assert.Contains("animator Path: AnimState 1", screen);
		Assert.DoesNotContain("playing: Path", screen);
	}
}
