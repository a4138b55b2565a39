/*
 * Aims the ball by horizontal swipes while free camera rotation is off, turning the ball and the
 * player together by one degree per qualifying frame. The aim is limited to 10 steps either side,
 * and the count is cleared once a shot is live.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BallRotatorController : MonoBehaviour
{



    /// <summary>
    /// Step limits for CurrentAngleChanged, which stays within -10..10.
    /// </summary>
    private int MaxLeftAngle = -10;
    private int MaxRightAngle = 10;


    public GameObject camera;

    private bool swiping = false;
    private bool eventSent = false;
    private int CurrentAngleChanged=0;
    private Vector2 lastPosition;


    private GameObject player;


    // Start is called before the first frame update
    void Start()
    {
        player = GameObjectManager.instance.player;

    }


    void LateUpdate()
    {
        if(BallHitManager.ballInHole)
        {
            return;
        }

        if(BallHitManager.Shothitted && CurrentAngleChanged != 0)
        {
            CurrentAngleChanged = 0;
        }

        if (Input.touchCount == 0)
        {
            return;
        }



        if (!CameraRotator.canRotateCamera)
        {
            // A touch that stops moving ends the swipe, so the next movement sets a new reference
            // point.
            if (Input.GetTouch(0).deltaPosition.sqrMagnitude != 0)
            {
                if (!swiping)
                {
                    swiping = true;
                    lastPosition = Input.GetTouch(0).position;
                }
                else
                {
                    // Direction comes from the total movement since the swipe began, not from the
                    // last frame. A rightward drag keeps turning right every moving frame until
                    // the limit or a pause.
                    var deltaPos = Input.GetTouch(0).position - lastPosition;

                    if (Mathf.Abs(deltaPos.x) > Mathf.Abs(deltaPos.y))
                    {
                        // Skips rotation while a UI element is selected, so dragging on a control
                        // does not turn the ball.
                        if (EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        if (deltaPos.x > 0)
                        {

                            rotateRight();

                        }
                        else
                        {
                            rotateLeft();

                        }
                    }

                }

            }
            else
            {
                swiping = false;
            }
        }
       



    }

    private void rotateLeft()
    {
        if (CurrentAngleChanged > MaxLeftAngle)
        {
            CurrentAngleChanged--;
            transform.Rotate(new Vector3(0, -1,0));
            player.transform.Rotate(new Vector3(0, -1, 0));
        }
    }
    private void rotateRight()
    {
        if (CurrentAngleChanged < MaxRightAngle)
        {
            CurrentAngleChanged++;
            transform.Rotate(new Vector3(0, 1, 0));
            player.transform.Rotate(new Vector3(0, 1, 0));

        }
    }


}
