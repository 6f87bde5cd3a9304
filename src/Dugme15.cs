/*
 * Kliknuto loads the scene named Level 15, replacing the current scene.
 */
using UnityEngine;

public class Dugme15: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Level 15");
	}
}
