/*
 * Kliknuto2 loads the scene named Level 2, replacing the current scene.
 */
using UnityEngine;

	public class Dugme2: MonoBehaviour {
	public void Kliknuto2(){
			Application.LoadLevel("Level 2");
		}
	}
