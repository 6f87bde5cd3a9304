/*
 * Kliknuto loads the scene named Level 13, replacing the current scene.
 */
using UnityEngine;

public class Dugme13: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Level 13");
	}
}
