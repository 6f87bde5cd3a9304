/*
 * Kliknuto4 loads the lower-case scene "level 4", the spelling Explode also checks.
 */
using UnityEngine;

public class Dugme4: MonoBehaviour {
	public void Kliknuto4(){
		Application.LoadLevel("level 4");
	}
}
