/*
 * Turns quick touch swipes into one-unit grid steps. Began stores a touch's start position and
 * time. On Ended, a gesture counts as a swipe if it took under half a second and covered more than
 * 50 pixels; it then shifts a target position one unit along its dominant axis. Every frame, the
 * transform glides toward that target at a fixed speed, so rapid swipes add up to a larger offset.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour
{
    private Vector2 fingerStartPos = Vector2.zero;
    private float fingerStartTime = 0.0f;
    /// <summary>
    /// Cleared when a touch is cancelled, so that touch's Ended phase is not counted as a swipe.
    /// </summary>
    private bool isSwipe = false;
    /// <summary>
    /// Measured in screen pixels, the same units as touch positions.
    /// </summary>
    private float minSwipeDist = 50.0f;
    private float maxSwipeTime = 0.5f;
    /// <summary>
    /// Units per second passed to MoveTowards.
    /// </summary>
    private float speed = 5.0f;
    /// <summary>
    /// Target position: swipes add to it, and the transform only moves toward it.
    /// </summary>
    private Vector3 pos;

    void Start()
    {
        pos = transform.position;
    }

    void Update()
    {
        //track when finger touches screen
        //record initial touch pos, time, and set swipe flag to true
        if (Input.touchCount > 0)
        {
            // All touches share one start position and time, so with several fingers the latest
            // Began overwrites them.
            foreach (Touch touch in Input.touches)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        isSwipe = true;
                        fingerStartTime = Time.time;
                        fingerStartPos = touch.position;
                        break;
                    case TouchPhase.Canceled:
                        //touch was cancelled dont track as swipe
                        isSwipe = false;
                        break;
                    case TouchPhase.Ended:
                        //get swipe time
                        float gestureTime = Time.time - fingerStartTime;

                        //get swipe distance
                        float gestureDist = (touch.position - fingerStartPos).magnitude;

                        //check if valid swipe and determine its direction
                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            Vector2 direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;

                            // Equal magnitudes count as vertical; for example, a direction of (60,
                            // 60) moves up.
                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                //the swipe is horizontal
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                //the swipe is vertical
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            //move
                            if (swipeType.x != 0.0f)
                            {
                                if (swipeType.x > 0.0f)
                                {
                                    //moves right
                                    pos += Vector3.right;
                                }
                                else {
                                    //moves left
                                    pos += Vector3.left;
                                }
                            }

                            // Only one axis of swipeType is non-zero. For example, a 0.3 s swipe
                            // of (-120, 40) pixels passes both limits, counts as horizontal, and
                            // moves pos one unit left.
                            if (swipeType.y != 0.0f)
                            {
                                if (swipeType.y > 0.0f)
                                {
                                    //moves up
                                    pos += Vector3.up;
                                }
                                else {
                                    //moves down
                                    pos += Vector3.down;
                                }
                            }

                        }

                        break;
                }
            }
        }

        //move the actual object
        transform.position = Vector3.MoveTowards(transform.position, pos, Time.deltaTime * speed);
    }
}
