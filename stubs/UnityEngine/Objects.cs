// Stand-in for the Unity engine: scene objects and their components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Marks the object; it goes at the end of the frame.</summary>
		public static void Destroy(GameObject obj)
		{
			obj.doomed = true;
		}

		/// <summary>Keeps the object when another level loads.</summary>
		public static void DontDestroyOnLoad(GameObject obj)
		{
			obj.kept = true;
		}

		/// <summary>Every component of type T on the objects in the scene, in the order they were made.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			var found = new List<T>();
			foreach (var go in Engine.objects)
				found.AddRange(go.components.FindAll(c => c is T).ConvertAll(c => (T)c));
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool doomed, kept;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		/// <summary>Adds a component; a MonoBehaviour gets Awake and Start at the next frame.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.awaking.Add(behaviour);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	/// <summary>Its private Awake, Start, Update and OnTriggerEnter2D are called by Engine.Step.</summary>
	public class MonoBehaviour : Component
	{
	}

	/// <summary>A box of one unit around its object's position.</summary>
	public class Collider2D : Component
	{
	}

	/// <summary>A named placeholder: no sound.</summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>Leaves an object at that point playing the clip; it stays until a level loads, as the clips are silent.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			var source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}
	}
}
