/*
 * Kliknuto loads the scene named Level 10, replacing the current scene.
 */
using UnityEngine;


	public class Dugme10: MonoBehaviour {
	public void Kliknuto(){
			Application.LoadLevel("Level 10");
		}
	}
