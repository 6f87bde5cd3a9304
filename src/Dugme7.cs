/*
 * Kliknuto7 loads the scene named Level 7, replacing the current scene.
 */
using UnityEngine;


public class Dugme7: MonoBehaviour {
	public void Kliknuto7(){
		Application.LoadLevel("Level 7");
	}
}
