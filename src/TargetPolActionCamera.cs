/*
 * Plays an intro flyover of the hole. While enabled, it takes over from OrbitCam and hides the
 * input controls. It lerps the camera to a point 30 up and 30 along z from resetTransform while
 * looking at the pole, then shows the take-shot button. Once backToOrignalPos is set, it lerps
 * position and angles back to resetTransform. It then restores the controls, hides the indicator,
 * disables itself and re-enables OrbitCam. AnimationCompleted is static, so every instance shares
 * it.
 */
using UnityEngine;
using System.Collections;

public class TargetPolActionCamera : MonoBehaviour 
{
    public Transform resetTransform;
    public static bool AnimationCompleted = false;
    private Transform targetOffset;
    bool flagViewShowed = false;
    private Vector3 targetPos;
    public BallHitManager GolfBall;
    private float X_distance=10, speed=5;
    private bool fadeCameraStarted = false;
    public bool backToOrignalPos=false;
    public GameObject positionIndicator;
    private Vector3 currentAngle;
   
    public static TargetPolActionCamera instance;
	void Awake () 
    {
        instance = this;
	}
    void OnEnable()
    {
        positionIndicator.SetActive(true);
        GetComponent<OrbitCam>().enabled = false;
        GameObjectManager.instance.inputControls.transform.localScale = Vector3.zero;
        // targetOffset is assigned in Start, which runs after the first OnEnable.
        transform.LookAt(targetOffset);
        flagViewShowed = false;
        AnimationCompleted = false;
        fadeCameraStarted = false;
        currentAngle = transform.eulerAngles;
    }
	// Use this for initialization
	void Start () 
    {
        flagViewShowed = false;
        AnimationCompleted = false;
        fadeCameraStarted = false;
        if (targetOffset == null)
        {
            targetOffset = GameObjectManager.instance.targetPol.GetComponent<Transform>();
        }
        else
            Debug.LogError("Target offset object not recieved");
        targetPos = (resetTransform.position) + (new Vector3(0, 40, 30));
        positionIndicator.transform.position = targetOffset.transform.position;
      

	}
    void LateUpdate()
    {
        
        // The goal is recomputed every frame, so it follows resetTransform if that moves.
        targetPos = (resetTransform.position) + (new Vector3(0, 30, 30));
        if (!AnimationCompleted)
        {
            if (!flagViewShowed)
            {

                    // Lerping by deltaTime*5 from the current position approaches the goal
                    // exponentially and never lands exactly, hence the rounded arrival test.
                    transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * speed);
                    transform.LookAt(targetOffset);

                    // Compares y rounded to one decimal as strings; for example, 29.96 and 30.0
                    // both give "30.0", which ends the flyover.
                    if (transform.position.y.ToString("F1") == (targetPos.y).ToString("F1"))
                    {
                        flagViewShowed = true;
                        CanvasMessageController.instance.ShowTakeShotButton();

                    }
            }
            else
            {
                 
               
                    if (backToOrignalPos)
                    {
                   
                        transform.position = Vector3.Lerp(transform.position, resetTransform.position, Time.deltaTime * speed);

                        // LerpAngle takes the shortest way across the 0/360 wrap for each Euler
                        // component.
                        currentAngle.x = Mathf.LerpAngle(currentAngle.x, resetTransform.eulerAngles.x, Time.deltaTime * speed);
                        currentAngle.y = Mathf.LerpAngle(currentAngle.y, resetTransform.eulerAngles.y, Time.deltaTime * speed);
                        currentAngle.z = Mathf.LerpAngle(currentAngle.z, resetTransform.eulerAngles.z, Time.deltaTime * speed);
                        transform.eulerAngles = currentAngle;    
                        
                        // The return ends on a z match to one decimal; x and y are not checked.
                        if (transform.position.z.ToString("F1") == (resetTransform.position.z).ToString("F1"))
                        {
                            backToOrignalPos = false;
                            AnimationCompleted = true;
                            // Restores the input controls that OnEnable hid, then hands the camera
                            // back to OrbitCam.
                            GameObjectManager.instance.inputControls.transform.localScale = Vector3.one;
                            positionIndicator.SetActive(false);
                            this.enabled=false;

                            GetComponent<OrbitCam>().enabled = true;
                        }

                }
                  
            } 
        }
    }

    IEnumerator WaitForCameraFade()
    {
        yield return new WaitForSeconds(3);
        GolfBall.gameObject.SetActive(true);
    }




}
