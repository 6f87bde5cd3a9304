/*
 * Plays its audio once and keeps the object across scene loads using a static flag, then stops the
 * audio in scene "Ako treba lol".
 */
using UnityEngine;

public class MusicDone : MonoBehaviour {
	private static bool AudioBegin = false;

	void Awake(){

		if(!AudioBegin){
			audio.Play();
		DontDestroyOnLoad(gameObject);
			AudioBegin = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName == "Ako treba lol"){
			audio.Stop();
			AudioBegin = false;		
		}

	}
}
