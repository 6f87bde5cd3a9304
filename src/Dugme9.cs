/*
 * Kliknuto9 loads the scene named Level 9, replacing the current scene.
 */
using UnityEngine;



public class Dugme9: MonoBehaviour {
	public void Kliknuto9(){
		Application.LoadLevel("Level 9");
	}
}
