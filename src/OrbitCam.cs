/*
 * Moves the camera every late frame, driven by the static shot flags on BallHitManager. When no
 * shot is pressed, dragging the first touch orbits the camera around target at a fixed distance,
 * with the pitch clamped. After a shot, one of three things happens: the camera eases toward
 * afterShotTransform; it follows targetObject after a delay with an accelerating MoveTowards; or,
 * once the ball is in the hole, it waits and then closes in on the player. The fields time,
 * moveSpeed and isPreviousTimeSet are shared across these phases, and OnEnable resets the follow
 * state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OrbitCam : MonoBehaviour {

	public Transform target;
	public Transform afterShotTransform;
	private Vector3 targetPos;
	public float distance = 10.0f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;	
	public float yMinLimit = -20.0f;
	public float yMaxLimit = 80.0f;
	private float x = 0.0f;
	private float y = 0.0f;
	public Transform targetObject;
	private float lastTime;
	private bool isPreviousTimeSet = false;
	private float time = 0f;
	private float delayTime = 1f;
	private float forwardDistance = 3f;
	public float moveSpeed=0.01f;
	private bool lerpMode = false;
	private bool timeSet=false;
	private float speed=0.3f;
	private float waitTime=0.5f;
	private bool waitMode=true;
	private float closerRatio=3f;
	GameObject player;
	// Use this for initialization
	void Start () {
				
		// Seeds the orbit angles from the starting rotation, so the first drag continues from the
		// current view instead of snapping.
		var angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		
		
		// Freezes rotation on any attached Rigidbody, so physics does not fight the rotation set
		// here.
		if(GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}
	void OnEnable()
	{
		isPreviousTimeSet = false;
		moveSpeed=0.005f;
	}
	void LateUpdate() 
	{
		
		if(player==null)
		{
			// The player is fetched lazily; only the ball-in-hole branch uses it.
			player=GameObjectManager.instance.player;
		}
		if (BallHitManager.Shootpressed) 
			{
				if(BallHitManager.ballInHole)
				{
					// On the first ball-in-hole frame, time is zeroed. waitMode then holds the
					// camera until time passes waitTime, which takes 0.5 / 0.3, about 1.7 s. After
					// that, time restarts and becomes the Lerp factor.
					if(!timeSet)
					{
						time=0;
						timeSet=true;
					}
					else
					if(waitMode)
					{
						if(time<=waitTime)
						{
						time+=speed*Time.deltaTime;
						}
						else
						{
							waitMode=false;
							time=0f;
						}
					}
					else
					{
						time+=speed*Time.deltaTime;
						transform.LookAt(player.transform.position+(2f*Vector3.up));
						// The Lerp factor grows by 0.3 per second. It reaches 1 after about 3.3 s,
						// when the camera sits 2 units above the player and closerRatio units
						// along world forward.
						transform.position = Vector3.Lerp(transform.position,player.transform.position+(2f*Vector3.up)+((Vector3.forward)*closerRatio),time);
					}
					
				}
				else if (BallHitManager.Shootpressed && !BallHitManager.Shothitted && !BallHitManager.ballInHole && !BallHitManager.ObstacleHit) 
				{
					isPreviousTimeSet = false;
					moveSpeed=0.005f;
					// This runs only while IsBallCloserToPol is false; the factor deltaTime*5
					// smooths the move.
					if(!BallHitManager.Instance.IsBallCloserToPol(BallHitManager.Instance.transform.position))
						{
							transform.position=Vector3.Lerp(transform.position,afterShotTransform.position+Vector3.up*0.5f,Time.deltaTime*5);
							transform.LookAt(targetObject);
						}

				}
				else if (BallHitManager.Shothitted && !BallHitManager.ballInHole && !BallHitManager.ObstacleHit) 
				{
					if(BallHitManager.Instance.cameraPositionUpdated)
					{
						// When cameraPositionUpdated is set, the camera only looks at target until
						// time passes waitTime*0.25, which is 0.125 (about 0.4 s at speed 0.3). It
						// returns early so no follow logic runs.
						if(time<=waitTime*0.25f)
						{
							time+=speed*Time.deltaTime;
							transform.LookAt(target.transform.position);
							return;
						}
					}

					// The first follow frame records lastTime. For the next delayTime (1 s), the
					// camera only turns toward targetObject, unless cameraPositionUpdated is set.
					if (!isPreviousTimeSet)
					{
						isPreviousTimeSet=true;
						lastTime=Time.time;
						time=0;
					}
					else
					if((lastTime+delayTime)>Time.time && !BallHitManager.Instance.cameraPositionUpdated)
					{
						
							 
							transform.LookAt(targetObject.transform);
					}
					else
					{
						// While the ball moves, the aim point is 2 up and 5 along +z from
						// targetObject. Once the ball is static, the offsets shrink to 0.2 and
						// 0.2.
						if(!BallHitManager.IsballStatic)
						targetPos=new Vector3(targetObject.position.x,targetObject.position.y+2,targetObject.position.z+5);
					else
						targetPos=new Vector3(targetObject.position.x,targetObject.position.y+0.2f,targetObject.position.z+0.2f);

						   transform.LookAt(targetObject);
						if(BallHitManager.IsballStatic)
							transform.position = Vector3.Lerp(transform.position,targetPos,Time.deltaTime*10);
						else{
							
							// The step grows by 0.35 per second, so MoveTowards speeds up: it
							// starts at 0.005 units per frame and reaches about 0.355 per frame
							// after 1 s.
							moveSpeed=moveSpeed+(Time.deltaTime*0.35f);
						transform.position=Vector3.MoveTowards(transform.position,targetPos,moveSpeed);
						transform.LookAt(targetObject);
						}
					}
				}
			} 
		else 
		{
			if(CameraRotator.canRotateCamera)
			{
			if(!BallHitManager.Shootpressed && target && Input.touchCount>0)
				{
				if(Input.GetTouch(0).phase == TouchPhase.Moved) 
					{
						Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
						// The first touch's delta is added once, if any touch is not over UI.
						foreach(Touch touch in Input.touches)
						{
							if(!EventSystem.current.IsPointerOverGameObject(touch.fingerId))
								{
									x += touchDeltaPosition.x * xSpeed * 0.02f;
									y -= touchDeltaPosition.y * ySpeed * 0.02f;
									break;
								} 
						}
				
						// Only the pitch is clamped; yaw x is free to accumulate.
						y = ClampAngle(y, yMinLimit, yMaxLimit);
						
						Quaternion rotation = Quaternion.Euler(y, x, 0);
						// Places the camera distance units back along the rotated -z axis from
						// target, so it stays on a sphere around target.
						Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
						transform.rotation = rotation;
						transform.position = position;
					} 
				
				}
			}
			
		}
		

	}

	/// <summary>
	/// Wraps the angle by one turn, then clamps it; for example, -370 becomes -10, which stays -10
	/// within [-20, 80].
	/// </summary>
	static float ClampAngle(float angle, float min, float max) {
		    if (angle < -360)
			        angle += 360;
		    if (angle > 360)
			        angle -= 360;
		    return Mathf.Clamp (angle, min, max);
		}
}
