using UnityEngine;

public class MusicScript : MonoBehaviour {
	AudioClip NewMusic;
	GameObject go;
	// Use this for initialization
	void Awake () {
		
		// Plays the audio of the object returned by MyUnitySingleton.GetInstance() when this
		// object awakes.
		MyUnitySingleton.GetInstance().audio.Play();

	}
	
}
