using UnityEngine;

public class Pomeranje : MonoBehaviour
{
	private float speed = 1.0f;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 temp = new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0);
		// Scaling by deltaTime moves one unit per second at full axis input, at any frame rate.
		transform.position = transform.position + temp * speed * Time.deltaTime;

	}
}
