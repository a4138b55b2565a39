using UnityEngine;
using UnityEngine.UI;

public class MainCameracontroller : MonoBehaviour
{

    public static MainCameracontroller Instance;
	private bool swiping;
	private bool eventSent;

    private int CurrentAngleChanged;
 
    private Vector2 lastPosition;
	// Use this for initialization
	void Start ()
    {
        Instance = this.gameObject.GetComponent<MainCameracontroller>();	
	}

	// Update is called once per frame
	void FixedUpdate()
    {
		#region Rotation On Remaining Swipes
		if (Input.touchCount == 0)
		{
			// With no touch the swipe ends, so the next touch sets a new start point.
			swiping = false;
			return;
		}
		if (CameraRotator.canRotateCamera)
		{
			if (Input.GetTouch(0).deltaPosition.sqrMagnitude != 0)
			{
				if (!swiping)
				{
					swiping = true;
					// lastPosition is never updated while a swipe continues, so each direction is
					// measured from where the swipe began.
					lastPosition = Input.GetTouch(0).position;
				}
				else
				{
					Vector2 direction = Input.GetTouch(0).position - lastPosition;

					if (Mathf.Abs(direction.x) > 0)
					{
						if (direction.x > 0)
						{
							rotateRight();
						}
						else
						{
							rotateLeft();
						}
					}
					if (Mathf.Abs(direction.y) > 0)
					{
						if (direction.y > 0)
						{
							rotateUp();
						}
						else
						{

							rotateDown();
						}
					}

                }
            }
			 else
			{
				swiping = false;
			}
		}
		#endregion
	}

    /// <summary>
    /// /Rotating camera around ball on left motion
    /// </summary>
    void rotateLeft()
    {
        transform.Rotate(new Vector3(0, -1, 0 ));
    }
    /// <summary>
    /// /Rotating camera around ball on right motion
    /// </summary>
    void rotateRight()
    {
        transform.Rotate(new Vector3(0, 1, 0 ));
    }
    /// <summary>
    /// Looking down while hitting the shot
    /// </summary>
    void rotateDown()
    {
		transform.Rotate(new Vector3(-1, 0, 0));
	}
    /// <summary>
    /// Looking up while taking a shot
    /// </summary>
    void rotateUp()
    {
		transform.Rotate(new Vector3(1, 0, 0));

     
    }

	
}
