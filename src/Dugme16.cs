/*
 * Kliknuto loads the scene named Level 16, replacing the current scene.
 */
using UnityEngine;


public class Dugme16: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Level 16");
	}
}
