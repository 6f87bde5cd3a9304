/*
 * Moves the object in one-unit grid steps chosen by held arrow keys, gliding to each step at speed
 * units per second.
 */
using UnityEngine;

public class Grid : MonoBehaviour {



	Vector3 pos;
	int count;

	float speed = 5f;
	// Use this for initialization
	void Start ()
	{
		pos= transform.position;

	}
	
	// Update is called once per frame
	void Update ()
	{


		// Because pos must equal the position, a new step is added only on arrival; if several
		// keys are held, left takes priority, then right, up and down.
		if(Input.GetKey("left") && transform.position == pos)
		{
			pos +=Vector3.left;
		}
		if(Input.GetKey("right") && transform.position == pos)
		{
			pos +=Vector3.right;
		}
		if(Input.GetKey("up") && transform.position == pos)
		{
			pos +=Vector3.up;
	
		}
		if(Input.GetKey("down") && transform.position == pos)
		{
			pos +=Vector3.down;

		}
		transform.position = Vector3.MoveTowards(transform.position, pos, Time.deltaTime* speed);


	}
}
