/*
 * On Awake, sets the clip on the "Game Music" object's audio and starts playback.
 */
using UnityEngine;


public class probaMuzika: MonoBehaviour{

	public AudioClip NewMusic;
	GameObject go;
	
	void Awake(){
		go = GameObject.Find ("Game Music");
		go.audio.clip = NewMusic;
		go.audio.Play ();
			}
		}
