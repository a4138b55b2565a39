/*
 * Runs one shot cycle for the ball: aiming, launch, flight, landing, and the reset for the next
 * shot or the end of the level. A swing calls startHitAnim, and the club's trigger later calls
 * shoot, which applies a relative force and through BallMoved marks the ball as moving.
 * FixedUpdate then steers and measures the ball. Once the ball is nearly still, it calls
 * SetPlayerMode, which fades the camera and 2.5 seconds later runs SetFarPlayermode to place the
 * player and pick the club. Static flags such as Shothitted, IsballStatic and ballInHole are
 * shared with other scripts and are cleared by ResetFlags or ResetAll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BallHitManager : MonoBehaviour
{
    [Header("Physics Attrubutes")]
    private ConstantForce BallHitterforce;
    private Rigidbody rb;
    /// <summary>
    /// These are the base forces for AddRelativeForce. A drive scales the first two by
    /// forceIntensity and groundFactor, while a putt scales putterForce by forceIntensity only.
    /// </summary>
    private float horizontalForce = 20000f;
    private float verticalForce = 10000f;
    private float putterForce = 6000f;
    private float speed = 0.3f;
    /// <summary>
    /// Slider value set by ForceSetterX. At 0.7 or above, a non-putter shot counts as a long drive.
    /// </summary>
    private float forceIntensity;
    private float Current_y_force;
    private float time;
    private int distance;
    private int CurrentPlayer;
    private int continuousLevel;
    /// <summary>
    /// Set on each landing: 0.5 after a Trap and 1 on any other GroundPortion surface. It
    /// multiplies both drive components.
    /// </summary>
    public float groundFactor = 1f;
    /// <summary>
    /// Straight-line distance from the point where the current shot started, recomputed every
    /// physics step while a shot is live.
    /// </summary>
    public static float BallDistance;
    /// <summary>
    /// Ball-to-flag distance. After each stop it is truncated to whole units; the value set in
    /// Start keeps its fraction.
    /// </summary>
    public static float flagDistance;
    private float waitTime = 0.1f;
    private int  totalModels = 2;
    /// <summary>
    /// True while the slider sits at exactly 0, which makes startHitAnim ignore the swing.
    /// </summary>
    private bool SliderNotset = true;
    private bool waitMode = true;
    private CapsuleCollider ballCollider;
    [Header("Audio Sounds")]
    public AudioSource Congratulationsound;
    public AudioSource shootButtonClickSound;
    public AudioSource BalldropSound;
    public AudioSource niceShot;
    public AudioSource HapplyClap;
    public AudioSource flashSound;


    [Header("Particel Effects")]
    public ParticleSystem Hiteffect;
    public ParticleSystem CongratulationEffect;
    public PowerHitAccelerator powerbar;
    private GroundPart groundPortion;

    [Space]
    [Header("Animator COntrollers")]
    Animator CameraFadeAnimator;
    Animator BallAnimator;
    Animator PersonAnim;
    GameObject screenFadeOut;
    private Coroutine BallAnimRoutine;

    [Header("Transforms And Offset")]
    [Space]
    private Transform BallUpdatedPos;
    private Transform HitparticlePos;
    private Vector3 PlayerOffset;
    private Vector3 HiteffectOffset;
    /// <summary>
    /// Start point of the current shot. It is the origin for BallDistance and the return point
    /// after a water drop.
    /// </summary>
    private Vector3 PreviouseOffset;
    private Vector3 mainCameraOffset;

    private Vector3 position;
    [Header("Camera Transform/References")]
    [Space]
    public Transform mainCamera;
    public Transform mainCameraTransform;
    [HideInInspector]
    public GameObject flagCamera;
    public GameObject PlayerStandPos;
    public GameObject BallPositionIndicator;
    public GameObject arrowIndicator;
    private GameObject ballHitter;
    [HideInInspector]
    public GameObject player;
    private GameObject SelectionPlayer;
    private GameObject SlectionThirdPerson;
    private GameObject goalFlag;


    public Text shotDesText;
    public Text timeText;
    public static BallHitManager Instance;
    private bool inair;
    private bool ThirdPersonStillActive;
    /// <summary>
    /// False from BallMoved until FixedUpdate finds the ball stopped; only while it is false does
    /// the stop check run.
    /// </summary>
    public static bool IsballStatic = true;
    public static bool Shootpressed;
    public static bool ObstacleHit;
    public static bool ClosePlayerMode;
    public static bool ThirdPersonMode;
    /// <summary>
    /// Set when the shot launches and cleared by ResetFlags. While set, shoot and startHitAnim
    /// refuse a second launch.
    /// </summary>
    public static bool Shothitted;
    public static bool BouncedOnce;
    public static bool VerticalDisCovered;
    public static bool ballInHole;
    public static bool putterDrive;
    private bool ballLanded;
    /// <summary>
    /// Makes the camera jump to the flag camera happen once per approach to the flag.
    /// </summary>
    public bool cameraPositionUpdated;
    public Camera camera;
    CanvasMessageController UiController;
    Terrainfeatures terrainFeatrues;
    LevelManager levelManager;
    [HideInInspector]
    public BallRotatorController ballRoatorController;
    /// <summary>
    /// Sets Instance before any Start runs, so other scripts can read it in their Start.
    /// </summary>
    private void Awake()
    {
        Instance = GetComponent<BallHitManager>();
        ballRoatorController = GetComponent<BallRotatorController>();
        ballCollider = gameObject.GetComponent<CapsuleCollider>();
    }
    private void SpeedTime(float timescale)
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        // Picks the player model by tag: "p-" plus the saved model index plus one, so saved model
        // 0 maps to tag p-1.
        player = GameObject.FindGameObjectWithTag("p-"+(PlayerPrefs.GetInt("model") + 1));

        if (!player && !player)
        {
            Debug.LogError("Player is missing");
        }

        Instance = GetComponent<BallHitManager>();
        if (!player)
        {
            Debug.LogError("player not recieved");
        }
        if (!PersonAnim)
        {
            PersonAnim = player.GetComponent<Animator>();
          

            if (!PersonAnim)
            {
                Debug.LogError("Player animtor controller not recieved");
            }
        }

        // The starting position becomes the origin for the first shot's distance.
        PreviouseOffset = transform.position;
        SetCameraTransform();
      
        
        CameraFadeAnimator = GameObjectManager.instance.cameraFade.gameObject.GetComponent<Animator>();
        UiController = CanvasMessageController.instance;
        levelManager = LevelManager.Instance;

        UiController.SetflagDistance();
    
        rb = GetComponent<Rigidbody>();

        goalFlag = GameObjectManager.instance.targetPol;
        // Facing the flag points the ball's local forward axis at the hole, which AddRelativeForce
        // in shoot relies on.
        transform.LookAt(goalFlag.transform);
       flagDistance =  Vector3.Distance(transform.position, goalFlag.transform.position);

      
        UiController.FlagDistance.text = flagDistance.ToString("F1");

        // Prepares the first shot the same way as after each stop.
        SetFarPlayermode();
    }
   
    /// <summary>
    /// Maps the slider value to shot state: 0.4 or more sets VerticalDisCovered, exactly 0 marks
    /// the slider unset, and the value itself becomes forceIntensity. For example, 0.5 sets
    /// VerticalDisCovered and allows a shot.
    /// </summary>
    public void ForceSetterX(float X_force)
    {

        if (X_force >= 0.4f)
        {
            VerticalDisCovered = true;

        }
        else
        {
            VerticalDisCovered = false;
        }

        if (X_force == 0f)
        {
            SliderNotset = true;
        }
        else
        {
            SliderNotset = false;
        }


        forceIntensity = X_force;
    }
    private void PlayConSoundAndParticle()
    {
        BalldropSound.Play();
        CongratulationEffect.transform.position = transform.position;
        CongratulationEffect.Play();
        Congratulationsound.Play();
    }
    /// <summary>
    /// Terrain carrying Terrainfeatures spawns ground-hit particles both when the ball leaves it
    /// here and when it touches it in OnCollisionEnter.
    /// </summary>
    private void OnCollisionExit(Collision other)
    {
        terrainFeatrues = other.gameObject.GetComponent<Terrainfeatures>();
        if (terrainFeatrues != null)
        {
              terrainFeatrues.InstantiateGroundHitParticle(transform);
        }

    }
    private void OnCollisionEnter(Collision other)
    {
        terrainFeatrues = other.gameObject.GetComponent<Terrainfeatures>();
        if (terrainFeatrues != null)
        {
            terrainFeatrues.InstantiateGroundHitParticle(transform);
        }


        rb.AddForce(Vector3.left * 0, ForceMode.Impulse);
        // Touching the Goal collider ends the level: the club is hidden, the ball is frozen as
        // kinematic, the next level is unlocked and the win panel is shown.
        if (other.collider.CompareTag("Goal"))
        {
            ballInHole = true;
            BallHitter.instance.gameObject.SetActive(false);
            PlayConSoundAndParticle();
            PersonAnim.SetBool("victory", true);

            rb.isKinematic = true;

            levelManager.UpdateNextLevel();


            //logic to countinuatly acheve achevements
            continuousLevel = PlayerPrefs.GetInt("ContinuousLevel");
            // Win streak kept in PlayerPrefs. A loss in FixedUpdate lowers it by one, clamped to
            // 0..12.
            continuousLevel++;

            PlayerPrefs.SetInt("ContinuousLevel", continuousLevel);

      
           
            // The first achievement needs a streak of exactly 2 when levelNo + 1 equals 2.
            // Otherwise a streak that is a multiple of 3 above 3, such as 6 or 9, reports the
            // second achievement. Either branch restarts the streak at 0.
            if (continuousLevel == 2 && ((LevelManager.Instance.levelNo+1)==2))
            {
                PlayerPrefs.SetInt("ContinuousLevel", 0);

               

                Debug.LogError("achievement 1");
                if (Social.localUser.authenticated)
                {
                    GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool success) =>
                    {
                        Debug.Log("(Lollygagger) Welcome Unlock: " + success);
                    });
                }

            }
            else if(continuousLevel % 3 == 0 && continuousLevel>3)
            {
                Debug.LogError("achievement 2");
                GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) =>
                {
                    Debug.Log("(Lollygagger) Welcome Unlock: " + success);

                });

                PlayerPrefs.SetInt("ContinuousLevel", 0);
            }



            UiController.ShowGameWinPanel();
        
        }
        else
        {
            // Any other surface with GroundPortion sets the ball's drag, bounciness and ground
            // type. These then choose the shown power, groundFactor and, on Hole, the putter.
            GroundPortion groundportClass = other.collider.gameObject.GetComponent<GroundPortion>();

            if (groundportClass)
            {
                rb.drag = groundportClass.ballDragValue;
                groundPortion = groundportClass.groundType;

                float powerby = 0f;
                // Trap gives the weakest power (0.3) and halves the next drive through
                // groundFactor; NiceShotFairway and Hole give full power, anything else 0.6.
                if (groundPortion == GroundPart.Trap)
                {
                    powerby = 0.3f;
                    groundFactor = 0.5f;
                }
                else if (groundPortion == GroundPart.NiceShotFairway || groundPortion == GroundPart.Hole)
                {
                    groundFactor = 1f;
                    powerby = 1f;
                    // Landing on Hole switches to the putter at once, before the ball
                    // stops.
                    if (groundPortion == GroundPart.Hole)
                    {
                        UiController.SetDriveMode("Putter");
                        BallHitter.instance.ChangeStick(Stick.Putter);
                    }

                }
                else
                {
                    powerby = 0.6f;
                    groundFactor = 1f;
                }

                UiController.SetPower(powerby);
                UiController.SetGroundPortion(groundPortion);
                ballCollider.material.bounciness = groundportClass.bounceRate;
                
            }

            // Counts only after a launch. Water triggers the drop message and reset; anything else
            // marks the ball landed, which ends the steering force in FixedUpdate.
            if (Shothitted)
            {
                if (other.collider.CompareTag("waterHazard"))
                {
                    SendMessageToScree("dropped in water");

                }
                else
                {
                    ballLanded = true;
                }

            }

        }
       



    }

    void setFlagCam()
    {
        flagCamera.SetActive(false);
        mainCamera.gameObject.SetActive(true);

    }

    /// <summary>
    /// Puts the main camera at the anchor transform and gives it the ball's rotation, so it looks
    /// along the ball's facing.
    /// </summary>
    public void SetCameraTransform()
    {  
        mainCamera.transform.rotation = Quaternion.Euler(Vector3.zero);
        mainCamera.position = mainCameraTransform.position;
        mainCamera.rotation = transform.rotation;

    }


   


    /// <summary>
    /// Runs for shots 50 units or more from the flag. It hides the input controls by zero scale,
    /// then after 2.5 seconds hands the camera to TargetPolActionCamera and turns off swipe aiming.
    /// </summary>
    IEnumerator BeginerAnimation()
    {
        GameObjectManager.instance.inputControls.transform.localScale = Vector3.zero;
        

        yield return new WaitForSeconds(2.5f);
       mainCamera.GetComponent<TargetPolActionCamera>().enabled = true;
      
        ballRoatorController.enabled = false;
    }

    /// <summary>
    /// Handles a water drop. It shows the message and sets ObstacleHit so SetFarPlayermode returns
    /// the ball to PreviouseOffset. With shots left, the player is reset after 2 seconds; otherwise
    /// the end panel is shown.
    /// </summary>
    void SendMessageToScree(string textMessage)
    {
        ObstacleHit = true;
        rb.isKinematic = true;
        InstantiateShotDesText(textMessage);
        if (LevelManager.shotsRemain)
        {
            rb.isKinematic = false;
            Invoke("SetPlayerMode", 2f);

        }
        else
        {
            UiController.ShowGameEndPanel();

        }



    }

    public void Fadeincamera()
    {

        CameraFadeAnimator.SetTrigger("Fade");

     
      
    }

    /// <summary>
    /// Fades at 2 seconds, then 3 seconds later clears the static state before reloading Game.
    /// Static fields outlive a scene load, so skipping ResetAll would carry old shot flags into the
    /// new scene.
    /// </summary>
    IEnumerator LoadScenewithwait()
    {
        yield return new WaitForSeconds(2f);
        Fadeincamera();
        yield return new WaitForSeconds(3f);
        ResetAll();
        Application.LoadLevel("Game");
    }
    /// <summary>
    /// Clears the static shot flags, the level manager and the club latch, and restores normal time
    /// scale and physics step.
    /// </summary>
    public void ResetAll()
    {
        putterDrive= false;

        ballInHole = false;

        Shootpressed = false;

        ClosePlayerMode = false;

        BouncedOnce = false;

        Shothitted = false;

        ObstacleHit = false;

        IsballStatic = true;

        levelManager.ResetAll();

        flagCamera.SetActive(false);

        UiController.setPauseButtonActivationStatus(true);

        BallHitter.collidedBefore = false;

        NormalTime();
    
    }
    /// <summary>
    /// Clears per-shot state so a new swing is accepted. It re-anchors the camera and turns off
    /// free camera rotation, so swipes aim the ball again.
    /// </summary>
    void ResetFlags()
    {
        SetCameraTransform();
        Shootpressed = ballLanded = BouncedOnce = Shothitted = ObstacleHit = false;

        FlagStickUi.instance.CounterTextAnimtor.SetBool("CounterAnim", false);

        UiController.setPauseButtonActivationStatus(true);

        BallHitter.collidedBefore = false;

        Application.targetFrameRate = 60;

        CameraRotator.canRotateCamera = false;
    }

    /// <summary>
    /// Runs 4 seconds after SetPlayerMode to halt and reset the power bar.
    /// </summary>
    void wiatAndResetCameras()
    {
        powerbar.StopAllCoroutines();
        
            powerbar.ResetPowerBar();
       


    }
    public void SpeedTime()
    {
        Time.fixedDeltaTime = 0.02f;
    }
    public void NormalTime()
    {

        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.02f;
    }

    /// <summary>
    /// Truncates to whole units before the UI reads it; for example, 12.8 becomes 12.
    /// </summary>
    void SetFlagDistance()
    {
        flagDistance = (int)Vector3.Distance(transform.position,goalFlag.transform.position);
       UiController.SetflagDistance();
    }

    /// <summary>
    /// Each physics step keeps the on-screen flag marker pointed at the flag. During a shot it also
    /// steers the ball, tracks distance and moves the camera near the hole. Once the ball is nearly
    /// still, it either ends the game or sets up the next shot.
    /// </summary>
    private void FixedUpdate()
    {

        // Once the ball is holed, the flag marker is hidden by zero scale and nothing else runs.
        if (ballInHole)
        {
            FlagStickUi.instance.flagImage.transform.localScale = Vector3.zero;
          
            return;
        }

        position=  camera.WorldToScreenPoint(goalFlag.transform.position);

        FlagStickUi.instance.ResetFlagDirection(position);
       



        if (Shothitted)
        {
            if (!ballLanded && !IsballStatic)
            {
                // Fraction of the flag distance still to go. With flagDistance 100 and
                // BallDistance 30 it is 0.7, so a force of 0.7 × forceIntensity pushes along the
                // ball's negative local x axis. No force is applied below 0.2 or after landing.
                float remainingFraction = (flagDistance - BallDistance) / flagDistance;

                if (remainingFraction >= 0.2f)
                {
                    rb.AddRelativeForce(-1f * remainingFraction * forceIntensity, 0f, 0f);
                }
            }

            BallDistance = Vector3.Distance(transform.position, PreviouseOffset);

            FlagStickUi.instance.CounterText.text = (int)BallDistance + " yds";

            // When the ball is near the flag but the player is not within 6 units of it, the
            // camera jumps once to the flag camera's position. Leaving that zone re-arms the jump.
            if (IsBallCloserToPol(transform.position) && !IsObjCloserToPol(player.transform.position) && !ballInHole)
            {
                if (!cameraPositionUpdated)
                {
                    mainCamera.transform.position = flagCamera.transform.position;
                    cameraPositionUpdated = true;
                }
            }
            else
            {
                cameraPositionUpdated = false;
            }
        }
        if (!IsballStatic)
        {

            // Treats the ball as stopped when its speed, rounded to one decimal, prints as "0.1",
            // or when the rigidbody sleeps.
            if (Math.Round(rb.velocity.magnitude, 1) + string.Empty == "0.1" || rb.IsSleeping())
            {

                SpeedTime(1f);
               

              
                GetComponent<TrailRenderer>().enabled = false;
                SetFlagDistance();
                // Out of shots and not holed: the streak drops by one, the end panel shows, and
                // the ball is frozen and marked static so this check stops.
                if (!LevelManager.shotsRemain && !ballInHole)
                {
                    continuousLevel = PlayerPrefs.GetInt("ContinuousLevel");
                    PlayerPrefs.SetInt("ContinuousLevel", Mathf.Clamp(continuousLevel-=1,0,12));

                    UiController.ShowGameEndPanel();
                    rb.constraints = RigidbodyConstraints.FreezeAll;
                    IsballStatic = true;
                }
                else //set another shot
                {
                    // After a water drop the reset is already scheduled, so it is not started
                    // again here, and no landing sound plays.
                    if (ObstacleHit)
                    {
                        return;
                    }
                    // Near the flag and off a Trap, the flag is hidden and the nice-shot sound
                    // plays; elsewhere the flag stays and a clap plays.
                    if (IsBallCloserToPol(transform.position) && groundPortion != GroundPart.Trap)
                    {

                        HideFlag.instance.SetActiceFlag(false);

                        niceShot.Play();
                    }
                    else
                    {
                        HideFlag.instance.SetActiceFlag(true);
                        HapplyClap.Play();
                    }

                    SetPlayerMode();
                    // The ground name becomes the shot text, and the stop point becomes the next
                    // shot's origin.
                    InstantiateShotDesText(groundPortion.ToString());
                    PreviouseOffset = transform.position;
                }
            }
        }
    }

    /// <summary>
    /// Stops and freezes the ball, then faces it at the flag so the next shot's local axes point at
    /// the hole.
    /// </summary>
    public void ResetBallDirection()
    {

        rb.velocity = Vector3.zero;
        rb.angularVelocity = Vector3.zero;
        rb.constraints = RigidbodyConstraints.FreezeAll;

        transform.LookAt(goalFlag.transform);

    }
    /// <summary>
    /// Order after a stop: freeze and aim at once, fade the camera, set up the player at 2.5
    /// seconds, and reset the power bar at 4 seconds.
    /// </summary>
    public void SetPlayerMode()
    {
        IsballStatic = true;

        ResetBallDirection();
        Invoke("wiatAndResetCameras", 4f);
        FlagStickUi.instance.DiableOnScreenDistance();

        Fadeincamera();
        Invoke("SetFarPlayermode", 2.5f);
    }

    /// <summary>
    /// True within 1.5 units of the flag; SetFarPlayermode uses it to hide the aim arrow.
    /// </summary>
    public bool IsCloseToHole(Transform obTranform)
    {
        float distance = Vector3.Distance(obTranform.position, goalFlag.transform.position);
        if (distance <= 1.5f && distance >= 0)
            return true;
        else 
            return false;
       
    }

    /// <summary>
    /// Near means within 8 units or on Hole, but never from a Trap.
    /// </summary>
    public bool IsBallCloserToPol(Vector3 position)
    {
        float distance = Vector3.Distance(position, goalFlag.transform.position);
        if ((distance <= 8f && distance >= 0) || groundPortion == GroundPart.Hole)
        {
            if (groundPortion != GroundPart.Trap)
                return true;
            else
                return false;
        }
        else
            return false;

    }
    /// <summary>
    /// Uses a tighter 6-unit radius than the ball test, also false in a Trap.
    /// </summary>
    public bool IsObjCloserToPol(Vector3 position)
    {
        float distance = Vector3.Distance(position, goalFlag.transform.position);
        if (distance <= 6f && distance >= 0)
        {
            if (groundPortion != GroundPart.Trap)
                return true;
            else
                return false;
        }
        else
            return false;

    }

    /// <summary>
    /// At 50 units or more from the flag, the shot counts as far, which starts BeginerAnimation.
    /// </summary>
    public bool IsBallToofar()
    {
        float distance = Vector3.Distance(transform.position, goalFlag.transform.position);
        if (distance >= 50f)
            return true;
        else
            return false;

    }
    /// <summary>
    /// Readies the next shot. It picks the putter near the flag and the driver otherwise, faces the
    /// flag, stands the player at PlayerStandPos with the ball's rotation, and shows the arrow
    /// unless the ball is within 1.5 units.
    /// </summary>
    void SetFarPlayermode()
    {

        player.SetActive(true);
      
        if(IsBallCloserToPol(transform.position))
        {
            BallHitter.instance.ChangeStick(Stick.Putter);
            UiController.SetDriveMode("Putter");
        }
        else
        {
            if (IsBallToofar())
            {
                StartCoroutine(BeginerAnimation());
            }

            UiController.SetDriveMode("Driver");
            BallHitter.instance.ChangeStick(Stick.Drive);
        }

        // ObstacleHit is still set here, because ResetFlags clears it only at the end of this
        // method.
        if (ObstacleHit)
        {
            transform.position = PreviouseOffset;
        }

        transform.LookAt(goalFlag.transform);

        player.transform.position = PlayerStandPos.transform.position;
        player.transform.rotation = transform.localRotation;
        PersonAnim.SetBool("BackToidle", true);

        if (IsCloseToHole(transform))
        {
            arrowIndicator.SetActive(false);
        }
       
        else
        {
            arrowIndicator.SetActive(true);
        }

        ResetFlags();


    }
   /// <summary>
   /// Marks the shot live, starts the distance counter animation and the trail, and unfreezes the
   /// ball so the force can move it.
   /// </summary>
   void EnableShootDependencies()
    {
        Shothitted = true;
        FlagStickUi.instance.CounterTextAnimtor.SetBool("CounterAnim", true);

        transform.LookAt(goalFlag.transform.position);
        GetComponent<TrailRenderer>().enabled = true;
        rb.constraints = RigidbodyConstraints.None;
    }
    

    /// <summary>
    /// Swing handler. It stops the power bar and, if no shot is live and the slider is non-zero,
    /// uses up a shot and plays the drive or putt animation. The launch itself comes later, from
    /// BallHitter's trigger.
    /// </summary>
    public void startHitAnim()
    {
        PersonAnim.SetBool("BackToidle",false);
        UiController.setPauseButtonActivationStatus(false);
      
        Shootpressed = true;
        PowerHitAccelerator.Instance.StopPowerBar();
        
        if (!Shothitted && !SliderNotset)
        {
           

            shootButtonClickSound.Play();
            UiController.DecrementRemainingShots();
            if (!IsBallCloserToPol(transform.position))
            {

                PersonAnim.SetTrigger("harddrive");
            }
            else
            {

                PersonAnim.SetTrigger("slowHit");
            }
        }

    }

    /// <summary>
    /// Launches once per shot. Away from the flag the force is upward and forward in local axes:
    /// forceIntensity 0.8 on a Trap (groundFactor 0.5) gives (0, 4000, 8000). Near the flag it is a
    /// flat putt of putterForce × forceIntensity, with no trail or hit effect.
    /// </summary>
    public void shoot()
    {
        arrowIndicator.SetActive(false);
        
        if (!Shothitted)
        {
            SpeedTime(1.2f);
            EnableShootDependencies();

            if (!IsBallCloserToPol(transform.position))
            {
                if (forceIntensity < 0.7f)
                {
                    InstantiateShotDesText("Lay out");
                    rb.AddRelativeForce(0, verticalForce * forceIntensity * groundFactor, horizontalForce * forceIntensity * groundFactor);
                }
                else
                {
                    InstantiateShotDesText("Long drive");
                    
                    UiController.PlaySpeedEffect();
                    
                    flashSound.Play();
                    rb.AddRelativeForce(0, verticalForce * forceIntensity * groundFactor, horizontalForce * forceIntensity * groundFactor);

                }
                

            }
            else
            {
                putterDrive = true;
                GetComponent<TrailRenderer>().enabled = false;
                rb.AddRelativeForce(0, 0, putterForce * forceIntensity);
            }
            Hiteffect.transform.position = transform.position;


            if (!putterDrive)
            {
                Hiteffect.Play();
            }

        }
        // IsballStatic is cleared through Invoke on a later frame, after the force is applied,
        // rather than during the launch itself.
        Invoke("BallMoved", 0.001f);
    }

    void BallMoved()
    {
        IsballStatic = false;
        SpeedTime();
    }

  

    /// <summary>
    /// Sets the text and fires its animation trigger, so each new message plays again.
    /// </summary>
    private void InstantiateShotDesText(string texttoshow) 
    {
        shotDesText.text = texttoshow;
        shotDesText.GetComponent<Animator>().SetTrigger("DescribeShot");    
    }


}
