/*
 * On each 2D trigger entry, sets the Animator's AnimState to 1; the attached audio plays only on
 * the first entry.
 */
using UnityEngine;

public class Path : MonoBehaviour {
	private Animator animator;

	public bool played = false; 
	void Start () {

		animator = GetComponent<Animator> ();
	}

	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D target) {
		animator.SetInteger ("AnimState", 1);
		if (!played) {
			audio.Play();
			played = true;
		}
	}
	}
