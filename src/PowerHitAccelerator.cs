/*
 * Runs a power bar whose y scale is animated by its Animator. StopPowerBar freezes the animation
 * and hands the current y scale to BallHitManager as the shot force; ResetPowerBar restarts the
 * animation.
 */
using UnityEngine;

public class PowerHitAccelerator : MonoBehaviour {
    private float Factor=0.02f;
    private float ratioMax = 1f,ratioMin=0.05f;
    private Transform powerHitBar;
    private float ratio;
    private float currentVal;
    private bool decreaseMode = true;
    private Animator powerAnimtor;
    public static PowerHitAccelerator Instance;
    private Coroutine barAcceleration;
    private BallHitManager ballManager;
    void OnEnable()
    {
    }

    private void OnDisable()
    {
        StopAllCoroutines();
    }
    void Start()
    {
        // Instance is assigned in Start, so other objects reading it during Awake get null.
        Instance = gameObject.GetComponent<PowerHitAccelerator>();
        if(!Instance)
        {
            Debug.LogError("Power hit accelerator reference not recieved");
        }
        currentVal = ratioMax;
        powerHitBar = gameObject.GetComponent<Transform>();
        powerAnimtor = gameObject.GetComponent<Animator>();

    }

    public void StopPowerBar()
    {
        if(ballManager==null)
        {
            ballManager = BallHitManager.Instance;
        }
        // The bar's y scale at the moment of the press becomes the force passed to ForceSetterX.
        ballManager.ForceSetterX(transform.localScale.y);

        powerAnimtor.enabled = false;

    }
    public void ResetPowerBar()
    {
        powerAnimtor.enabled = true;
    }
}
