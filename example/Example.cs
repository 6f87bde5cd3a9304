/*
 * Drives the game without an editor: scenes are built in code when they load, typed lines become
 * one frame's input, frames are stepped in 0.02-second slices, and the visible state is printed as
 * text. Main checks the mover name and calls Start, which resets the engine, registers the build
 * order and Build, and asks for Intro. Each later line goes through Run, which applies input,
 * steps an idle second and returns Screen. A load asked for in a frame takes effect only at that
 * frame's end, when Build fills the scene and rewires onClick.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds each scene's objects in code when it loads, turns typed commands
/// into input, steps frames and prints what the screen shows.
/// </summary>
public static class Example
{
	public const float Frame = 0.02f;
	/// <summary>
	/// The accepted first arguments; Build matches these same strings to pick the player's movement
	/// component.
	/// </summary>
	static readonly string[] movers = { "Grid", "Pomeranje", "SwipeScript", "Touches" };
	static string mover;
	/// <summary>What each button's onClick calls, as the inspector would wire it.</summary>
	static readonly Dictionary<GameObject, Action> onClick = new Dictionary<GameObject, Action>();

	public static int Main(string[] args)
	{
		// An unknown mover ends the run with exit code 1 before any scene is built; with no
		// argument the mover is Grid.
		if (args.Length > 0 && Array.IndexOf(movers, args[0]) < 0)
		{
			Console.Error.WriteLine("The mover is one of: " + string.Join(", ", movers));
			return 1;
		}
		Start(args.Length > 0 ? args[0] : "Grid");
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line));
		return 0;
	}

	/// <summary>A new run of the game, the player carrying the named mover, opening "Intro".</summary>
	public static void Start(string moverName)
	{
		Engine.Reset();
		mover = moverName;
		// Build order fixes each level's index: Intro is 0, levelpicker 1, and Level 1 to Level 16
		// are 2 to 17, the fourth spelled "level 4". LoadLevel refuses any name not in this list.
		Engine.levels = new List<string> { "Intro", "levelpicker" };
		for (int i = 1; i <= 16; i++)
			Engine.levels.Add(i == 4 ? "level 4" : "Level " + i);
		Engine.levels.AddRange(new[] { "Credits", "novosranje", "sranje2", "Ako treba lol" });
		// Must be set before the first load, because the engine calls it in the frame that loads a
		// scene.
		Engine.build = Build;
		// This only marks Intro as next; the first of Wait's 50 frames loads and builds it, and
		// the second gives its scripts Awake and Start.
		Application.LoadLevel("Intro");
		Wait(1);
	}

	/// <summary>Carries out one command, lets a second pass with no input and returns the screen.</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest keeps inner spaces, so "load Ako treba lol" names the whole scene; with one word it
		// is null and the guarded cases fall to the error.
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : null;
		// A non-numeric word becomes NaN, and summing the three arguments lets one NaN fail the
		// check, so "axis 1 x 2" is an unknown command.
		float[] numbers = Array.ConvertAll(words, w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN);
		bool threeNumbers = words.Length == 4 && !float.IsNaN(numbers[1] + numbers[2] + numbers[3]);
		switch (words.Length > 0 ? words[0] : "")
		{
			case "click":
				// Engine.Step clears input when the frame ends, so a click or key is seen for
				// exactly one frame.
				Input.mouseDown = true;
				Engine.Step(Frame);
				break;
			case "key" when rest != null:
				Input.keys.Add(rest);
				Engine.Step(Frame);
				break;
			case "axis" when threeNumbers:
				Axis(numbers[1], numbers[2], numbers[3]);
				break;
			case "swipe" when threeNumbers:
				Swipe(numbers[1], numbers[2], numbers[3]);
				break;
			case "press" when rest != null:
				// Old scenes' objects are gone and onClick holds only this scene's buttons, so a
				// name from an earlier scene is refused.
				GameObject button = GameObject.Find(rest);
				if (button == null || !onClick.ContainsKey(button))
					return "There is no button named " + rest + " here.";
				// The handler runs between frames; a level it asks for loads in the first frame of
				// the Wait below.
				onClick[button]();
				break;
			case "load" when rest != null:
				Application.LoadLevel(rest);
				break;
			default:
				return "Unknown command: " + line + " (click, key NAME, axis H V SECONDS, swipe DX DY SECONDS, press NAME, load SCENE)";
		}
		// Every accepted command is followed by 50 idle frames, so moves and loads finish before
		// the screen is read.
		Wait(1);
		return Screen();
	}

	public static void Wait(float seconds)
	{
		// Frames are counted by rounding: 1 second gives 50 and 0.5 gives 25, while anything under
		// 0.01 seconds steps nothing.
		for (int i = 0; i < Math.Round(seconds / Frame); i++)
			Engine.Step(Frame);
	}

	/// <summary>Holds the two axes for that many seconds.</summary>
	public static void Axis(float horizontal, float vertical, float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Frame); i++)
		{
			// Set again every frame because each step clears the axes; "axis -1 0 0.5" holds left
			// for 25 frames.
			Input.horizontal = horizontal;
			Input.vertical = vertical;
			Engine.Step(Frame);
		}
	}

	/// <summary>One finger: Began, then Moved by dx,dy pixels, then Ended, the seconds spread between them.</summary>
	public static void Swipe(float dx, float dy, float seconds)
	{
		// Began takes one 0.02-second frame at the origin, then Moved and Ended take one frame
		// each of half the time, so a 0.1-second swipe steps 0.02, 0.05 and 0.05 seconds.
		Touch(TouchPhase.Began, 0, 0, Frame);
		Touch(TouchPhase.Moved, dx, dy, seconds / 2);
		Touch(TouchPhase.Ended, dx, dy, seconds / 2);
	}

	static void Touch(TouchPhase phase, float x, float y, float seconds)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		Engine.Step(seconds);
	}

	/// <summary>The scene's name, each Text with its colour, the player's position, each AudioSource
	/// that is playing with its clip, and each Animator's AnimState.</summary>
	public static string Screen()
	{
		// Each kind is listed in creation order; newlines inside a Text become spaces so each item
		// stays on one line.
		var screen = new StringBuilder("scene: " + Application.loadedLevelName);
		foreach (Text text in GameObject.FindObjectsOfType<Text>())
			screen.Append("\ntext " + text.gameObject.name + ": \"" + text.text.Replace("\n", " ") + "\" " + text.color);
		foreach (Explode player in GameObject.FindObjectsOfType<Explode>())
			screen.Append("\nplayer: " + player.transform.position);
		foreach (AudioSource source in GameObject.FindObjectsOfType<AudioSource>())
			if (source.isPlaying)
				screen.Append("\nplaying: " + source.gameObject.name + " (" + (source.clip == null ? "no clip" : source.clip.name) + ")");
		foreach (Animator animator in GameObject.FindObjectsOfType<Animator>())
			screen.Append("\nanimator " + animator.gameObject.name + ": AnimState " + animator.GetInteger("AnimState"));
		return screen.ToString();
	}

	/// <summary>Builds and wires a scene's objects, as its scene file would.</summary>
	static void Build(string scene)
	{
		// The previous scene's buttons were removed before this call, so their handlers are
		// dropped here.
		onClick.Clear();
		switch (scene)
		{
			case "Intro":
				var music = new GameObject("Game Music");
				music.AddComponent<AudioSource>().clip = Clip("game music");
				music.AddComponent<MusicDone>();
				new GameObject("Pocni").AddComponent<Pocni>();
				break;
			case "levelpicker":
				var scores = new GameObject("LoadLevelScores").AddComponent<LoadLevelScores>();
				// Every public Text field gets its own label object named after the field, which
				// is how names such as countText3 reach the screen.
				foreach (var field in typeof(LoadLevelScores).GetFields())
					if (field.FieldType == typeof(Text))
						field.SetValue(scores, Label(field.Name));
				Button<Dugme>(b => b.Kliknuto);
				Button<Dugme2>(b => b.Kliknuto2);
				Button<Dugme3>(b => b.Kliknuto3);
				Button<Dugme4>(b => b.Kliknuto4);
				Button<Dugme5>(b => b.Kliknuto5);
				Button<Dugme6>(b => b.Kliknuto6);
				Button<Dugme7>(b => b.Kliknuto7);
				Button<Dugme8>(b => b.Kliknuto8);
				Button<Dugme9>(b => b.Kliknuto9);
				Button<Dugme10>(b => b.Kliknuto);
				Button<Dugme11>(b => b.Kliknuto);
				Button<Dugme12>(b => b.Kliknuto);
				Button<Dugme13>(b => b.Kliknuto);
				Button<Dugme14>(b => b.Kliknuto);
				Button<Dugme15>(b => b.Kliknuto);
				Button<Dugme16>(b => b.Kliknuto);
				Button<CreditsButton>(b => b.Kliknuto);
				Button<ResetButtonScript>(b => b.KliknutoReset);
				break;
			case "Credits":
				Button<back>(b => b.Kliknuto);
				Button<staroSranje>(b => b.KliknuoJeSranje);
				break;
			case "novosranje":
				Button<novoSranje>(b => b.AjmoSranje);
				var song = new GameObject("Music");
				song.AddComponent<AudioSource>().clip = Clip("song");
				song.AddComponent<MyUnitySingleton>();
				song.AddComponent<MusicScript>();
				break;
			case "sranje2":
				new GameObject("probaMuzika").AddComponent<probaMuzika>().NewMusic = Clip("proba");
				Button<back>(b => b.Kliknuto);
				break;
			case "Ako treba lol":
				break;
			default:
				// Every scene not named above, the sixteen levels included, gets one layout:
				// player at (0,0), Collectable at (1,0), Deadly at (2,0), Path at (0,1), Done at
				// (0,2). Bodies meet when both offsets are under one unit, so one step right
				// collects and a second kills.
				var player = Body("Player", "Player", 0, 0);
				var explode = player.AddComponent<Explode>();
				explode.countText = Label("countText");
				explode.klik = Clip("klik");
				// Any other value, null included, falls to Grid.
				switch (mover)
				{
					case "Pomeranje": player.AddComponent<Pomeranje>(); break;
					case "SwipeScript": player.AddComponent<SwipeScript>(); break;
					case "Touches": player.AddComponent<Touches>(); break;
					default: player.AddComponent<Grid>(); break;
				}
				Body("Collectable", "Collectable", 1, 0).AddComponent<Collectable>();
				Body("Deadly", "Deadly", 2, 0);
				var tile = Body("Path", "Untagged", 0, 1);
				tile.AddComponent<Animator>();
				tile.AddComponent<AudioSource>().clip = Clip("step");
				tile.AddComponent<Path>();
				Body("Done", "Done", 0, 2);
				break;
		}
	}

	static void Button<T>(Func<T, Action> method) where T : MonoBehaviour, new()
	{
		var button = new GameObject(typeof(T).Name);
		// The object takes the script type's name, so "press Dugme5" finds it and calls the method
		// the lambda picks from that instance.
		onClick[button] = method(button.AddComponent<T>());
	}

	static GameObject Body(string name, string tag, float x, float y)
	{
		var body = new GameObject(name);
		body.tag = tag;
		body.transform.position = new Vector3(x, y, 0);
		// Without the collider the body is left out of the engine's overlap test and no trigger
		// reaches its scripts.
		body.AddComponent<Collider2D>();
		return body;
	}

	static Text Label(string name)
	{
		return new GameObject(name).AddComponent<Text>();
	}

	/// <summary>A placeholder clip: a name and no sound.</summary>
	static AudioClip Clip(string name)
	{
		var clip = new AudioClip();
		clip.name = name;
		return clip;
	}
}
