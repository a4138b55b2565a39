/*
 * A camera follow run in LateUpdate, driven by static flags on BallHitManager. During a shot it
 * first only faces the ball for delayTime seconds. It then moves toward a point behind the ball,
 * speeding up while the ball moves, or closes in once the ball is static. With the ball in the
 * hole, it waits and then lerps toward the player.
 */
using UnityEngine;

public class LookBallCamera : MonoBehaviour
{
    Transform afterShotTransform;
    Transform targetObject;

    float distance = 10f;
    float delayTime = 2;
    float forwardDistance = 3;
    float moveSpeed = 0.01f;
    GameObject player;
    BallHitManager ballManger;

	float lastTime;
    bool isPreviousTimeSet;

	Vector3 previousRotation;
	float closerRatio = 3;

	float time;
	float speed = 0.3f;
	bool lerpMode;
    
    float waitTime = 0.5f;  
    bool waitMode = true;

    void Awake()
    {
        afterShotTransform = gameObject.transform;
    }

    void Start()
    {
        targetObject = GameObject.FindGameObjectWithTag("GolfBall").transform;
        player = GameObject.FindGameObjectWithTag("player");
        ballManger = BallHitManager.Instance;
    }
    private void OnDisable()
    {
        gameObject.transform.position = afterShotTransform.position;
    }
    private void OnEnable()
    {
        isPreviousTimeSet = false;
        // Each enable restarts the shot delay and the slow starting step. waitMode and time are
        // not reset, so the in-hole wait runs only once per component lifetime.
        moveSpeed = 0.005f;
    }

    void LateUpdate()
    {
        if (BallHitManager.ballInHole)
        {
            if (waitMode)
            {
                // time grows by 0.3 per second, so passing waitTime 0.5 takes about 1.7 seconds.
                if (time <= waitTime) 
                {
                    time += speed * Time.deltaTime;
                }
                else
                {
                    waitMode = false;
                    // time restarts at 0 so the lerp factor below ramps up from zero.
                    time = 0;
                }
            }
            else
            {
                time += speed * Time.deltaTime;
                transform.LookAt(player.transform);
                // Lerp clamps its factor to 1, which time reaches after about 3.3 seconds, at
                // which point the camera lands on the point 3 units along world forward from the
                // player.
                transform.position = Vector3.Lerp(transform.position, player.transform.position + Vector3.forward * closerRatio, time);
            }
        }
        else
        {
            // Look and slide camera to the ball set position during waiting "delay time"
            if (BallHitManager.Shothitted && !BallHitManager.ballInHole && !BallHitManager.ObstacleHit)
            {
                if (!isPreviousTimeSet)
                {// First time on update 
                    // The first shot frame only records the start time, and the camera does not
                    // move.
                    isPreviousTimeSet = true;
                    lastTime = Time.time;
                }
                else if (lastTime + delayTime > Time.time)
                {
                    // For 2 seconds after that start, the camera only turns to face the ball.
                    transform.LookAt(targetObject.transform);
                }
                else
                {
                    Vector3 newPos;
                    if (!BallHitManager.IsballStatic)
                    {
                        // A moving ball is followed from 2 units above and 5 units back along
                        // world z.
                        newPos = new Vector3(targetObject.position.x, targetObject.position.y + 2, targetObject.position.z - 5);
                    }
                    else
                    {
                        // A static ball is approached to within 0.1 units above and 0.2 units
                        // back.
                        newPos = new Vector3(targetObject.position.x, targetObject.position.y + 0.1f, targetObject.position.z - 0.2f);
                    }
                    transform.LookAt(targetObject);
                    if (BallHitManager.IsballStatic)
                    {
                        // Fixed step of 0.3 units per frame.
                        transform.position = Vector3.MoveTowards(transform.position, newPos, 0.3f);
                    }
                    else
                    {
                        // The step grows by 0.25 per second of frame time from the 0.005 set in
                        // OnEnable; e.g. after 2 seconds of following it is about 0.505 units per
                        // frame.
                        moveSpeed = moveSpeed + Time.deltaTime * 0.25f;
                        transform.position = Vector3.MoveTowards(transform.position, newPos, moveSpeed);
                        transform.LookAt(targetObject);
                    }
                }
            }
        }
    }
}
