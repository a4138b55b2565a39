/*
 * Keeps a camera aimed at the ball and, after a hold each time it is enabled, moves it with the
 * ball at the offset captured in Start. During the hold it only turns toward the ball.
 */
using UnityEngine;

public class ActionCamera : MonoBehaviour
{
    public GameObject Ball;
    Vector3 offsetdif;
    bool IsTransformset = false;
    int startSecond;
    bool IsPreviousTimeSet = false;
    int delayTime = 4;
    void Start()
    {
        offsetdif = transform.position - Ball.transform.position;
    }

    void OnEnable()
    {
        IsPreviousTimeSet = false;
    }

    private void LateUpdate()
    {
        if (!IsPreviousTimeSet)
        {
            IsPreviousTimeSet = true;
            // Time is truncated to whole seconds, so the hold runs 4 to 5 seconds. A start at 10.7
            // stores 10, and following begins once (int)Time.time reaches 15.
            startSecond = (int)Time.time;
        }
        else if ((int)Time.time <= startSecond + delayTime)
        {
            transform.LookAt(Ball.transform);
        }
        else
        {
            if (!IsTransformset)
            {
                SetTransform();
                transform.LookAt(Ball.transform);
                IsTransformset = true;
            }
            else //if the transform already set only settled it and forcus look at ball
            {
                SetTransform();
            }
        }

    }

    void SetTransform()
    {
        transform.position = offsetdif + Ball.transform.position;
        transform.LookAt(Ball.transform);
    }
}
