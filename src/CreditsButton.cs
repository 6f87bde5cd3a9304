/*
 * Kliknuto loads the scene named Credits, replacing the current scene.
 */
using UnityEngine;


	public class CreditsButton: MonoBehaviour {
	public void Kliknuto(){
			Application.LoadLevel("Credits");
		}
	}
