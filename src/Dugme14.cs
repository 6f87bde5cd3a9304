/*
 * Kliknuto loads the scene named Level 14, replacing the current scene.
 */
using UnityEngine;


public class Dugme14: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Level 14");
	}
}
