/*
 * Kliknuto8 loads the scene named Level 8, replacing the current scene.
 */
using UnityEngine;


public class Dugme8: MonoBehaviour {
	public void Kliknuto8(){
		Application.LoadLevel("Level 8");
	}
}
