/*
 * Each frame, the canvas is shown only when third-person mode is off and the action camera
 * animation has completed.
 */
using UnityEngine;

public class CavasInputController : MonoBehaviour
{
    public GameObject Canvas;
    void Update ()
    {
        if (!BallHitManager.ThirdPersonMode && TargetPolActionCamera.AnimationCompleted)
        {
            Canvas.SetActive(true);
        }
        else
        {
            Canvas.SetActive(false);
        }
	}
}
