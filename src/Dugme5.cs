/*
 * Kliknuto5 loads the scene named Level 5, replacing the current scene.
 */
using UnityEngine;


public class Dugme5: MonoBehaviour {
	public void Kliknuto5(){
		Application.LoadLevel("Level 5");
	}
}
