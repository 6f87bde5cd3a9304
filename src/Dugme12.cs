/*
 * Kliknuto loads the scene named Level 12, replacing the current scene.
 */
using UnityEngine;

public class Dugme12: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Level 12");
	}
}
