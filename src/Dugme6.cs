/*
 * Kliknuto6 loads the scene named Level 6, replacing the current scene.
 */
using UnityEngine;

public class Dugme6: MonoBehaviour {
	public void Kliknuto6(){
		Application.LoadLevel("Level 6");
	}
}
