// Stand-in for the Unity engine: the frame loop, level loading, input, time and saved settings.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What plays the engine's part: the driver names the levels, builds them and steps frames.</summary>
	public static class Engine
	{
		/// <summary>The levels in build order: a level's index is its place here.</summary>
		public static List<string> levels = new List<string>();
		/// <summary>Builds and wires a level's objects when it loads.</summary>
		public static Action<string> build;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> awaking = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> running = new List<MonoBehaviour>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		internal static string next;

		/// <summary>One frame: Awake then Start on new behaviours, Update on all, trigger entries,
		/// destroyed objects go, then a level asked for loads.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			var fresh = awaking.FindAll(b => objects.Contains(b.gameObject));
			awaking.Clear();
			fresh.ForEach(b => Call(b, "Awake"));
			fresh.ForEach(b => Call(b, "Start"));
			running.AddRange(fresh);
			foreach (var b in running.ToArray())
				Call(b, "Update");

			var bodies = objects.FindAll(go => go.GetComponent<Collider2D>() != null);
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++)
				{
					GameObject a = bodies[i], b = bodies[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					if (Math.Abs(p.x - q.x) >= 1 || Math.Abs(p.y - q.y) >= 1)
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					Enter(a, b);
					Enter(b, a);
				}
			touching = now;

			Remove(go => go.doomed);
			if (next != null)
			{
				Remove(go => !go.kept);
				Application.loadedLevelName = next;
				Application.loadedLevel = levels.IndexOf(next);
				next = null;
				build(Application.loadedLevelName);
			}
			Input.Clear();
		}

		/// <summary>Starts again from a clean state, as a new run of the game: no objects, level,
		/// input, time or saved settings, and every static field of the scripts back at its default.</summary>
		public static void Reset()
		{
			objects.Clear();
			awaking.Clear();
			running.Clear();
			touching.Clear();
			next = null;
			Application.loadedLevelName = null;
			Application.loadedLevel = -1;
			Time.time = Time.deltaTime = 0;
			Input.Clear();
			PlayerPrefs.values.Clear();
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
				if (Array.Exists(assembly.GetReferencedAssemblies(), a => a.Name == "UnityEngine"))
					foreach (var type in assembly.GetTypes())
						if (type.IsSubclassOf(typeof(MonoBehaviour)))
							foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
								if (!field.IsLiteral && !field.IsInitOnly)
									field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}

		static void Enter(GameObject self, GameObject other)
		{
			var collider = other.GetComponent<Collider2D>();
			foreach (var component in self.components.ToArray())
				if (component is MonoBehaviour behaviour)
					Call(behaviour, "OnTriggerEnter2D", collider);
		}

		static void Remove(Predicate<GameObject> goes)
		{
			objects.RemoveAll(goes);
			running.RemoveAll(b => !objects.Contains(b.gameObject));
		}

		/// <summary>Calls a script's message method, private or public, if it has one; an exception
		/// is logged and the frame goes on, as in the engine.</summary>
		static void Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>The level loads at the end of this frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.levels.Contains(name))
				Engine.next = name;
			else
				Console.Error.WriteLine("Level '" + name + "' couldn't be loaded because it is not in the build.");
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.levels[index]);
		}
	}

	/// <summary>Kept in memory for one run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The driver sets one frame's input; it is cleared when the frame ends.</summary>
	public static class Input
	{
		/// <summary>Names of the keys held, such as "left" or "escape".</summary>
		public static readonly HashSet<string> keys = new HashSet<string>();
		/// <summary>True only in the frame the button went down.</summary>
		public static bool mouseDown;
		public static float horizontal, vertical;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key.ToString().ToLowerInvariant());
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0;
		}

		internal static void Clear()
		{
			keys.Clear();
			mouseDown = false;
			horizontal = vertical = 0;
			touches = new Touch[0];
		}
	}
}
