/*
 * Kliknuto loads the scene named Level 11, replacing the current scene.
 */
using UnityEngine;

public class Dugme11: MonoBehaviour {
	public void Kliknuto(){
		Application.LoadLevel("Level 11");
	}
}
