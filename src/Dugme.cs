/*
 * Kliknuto loads the scene named Intro, replacing the current scene.
 */
using UnityEngine;



public class Dugme: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Intro");
	}
}
