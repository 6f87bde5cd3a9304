/*
 * Kliknuto3 loads the scene named Level 3, replacing the current scene.
 */
using UnityEngine;

public class Dugme3: MonoBehaviour {
	public void Kliknuto3(){
		Application.LoadLevel("Level 3");
	}
}
