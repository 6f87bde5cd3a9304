/*
 * Destroys its own object as soon as a collider tagged Player enters its trigger.
 */
using UnityEngine;

public class Collectable : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D target)
	{
		if(target.gameObject.tag == "Player")
		{
			Destroy(gameObject);
		}
	}
}
