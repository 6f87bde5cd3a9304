using UnityEngine;

public class Touches : MonoBehaviour
{
	private Vector3 pos;
	private Vector2 fp; //first touch postion
	private Vector2 lp; //last touch position
	private float speed = 3.0f;	
	// Use this for initialization
	void Start () {
		pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Began){
				fp = touch.position;
				lp = touch.position; //slucaj ako je jedan tap
			}

			if(touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}

			// A swipe counts only past 90 pixels and once the object has reached its target, so
			// moves cannot stack. Horizontal is checked first, so 100 px left and 100 px up moves
			// left.
			if(touch.phase == TouchPhase.Ended)
			{
				//razlika je iznad 90 piksela i nitko se ne krece
				if(fp.x - lp.x > 90 && transform.position == pos)
				{
					pos = pos + Vector3.left; 

				}
				else if (fp.x - lp.x < -90 && transform.position == pos)
				{
					pos = pos + Vector3.right;
				}
				else if (fp.y - lp.y < -90 && transform.position == pos)
				{
					pos = pos + Vector3.up;
				}
				else if (fp.y - lp.y > 90 && transform.position == pos)
				{
					pos = pos + Vector3.down;
				}
			}
	   }

		transform.position = Vector3.MoveTowards (transform.position, pos, Time.deltaTime * speed);


}
}
