/*
 * Collider logic for the golf club. When the club enters a HitBox trigger after the swing was
 * pressed, it launches the ball through BallHitManager.shoot and plays the hit clip named after
 * the current club. ChangeStick activates only the club object whose name matches the chosen Stick
 * and records that club for the clip lookup.
 */
using UnityEngine;

public class BallHitter : MonoBehaviour
{
    public static BallHitter instance = null;

    private AudioSource hitsound;
    private ObjectFeatures featureProps;
    private BallHitManager ballManager;
    private Stick currentStick;


    public static bool collidedBefore;
  

    public GameObject[] golfSticks;
    public AudioClip[] hitSoundClips;
    private AudioSource soundPlayer;
    int stickNO=0;



   
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        ballManager = BallHitManager.Instance;
        soundPlayer = GetComponent<AudioSource>();

    }


    void OnTriggerEnter(Collider collider)
    {
            if (collider.gameObject.CompareTag("HitBox"))
            {
                if (BallHitManager.Shootpressed)
                {
                featureProps = gameObject.GetComponent<ObjectFeatures>();




                // This static latch lets only the first HitBox contact of a swing launch the ball.
                // ResetFlags and ResetAll clear it for the next shot.
                if (!collidedBefore)
                    {
                    collidedBefore = true;
                        ballManager.shoot();
                        foreach(AudioClip audio in hitSoundClips)
                        {
                            // Clip names must equal the Stick enum text, for example a clip named
                            // Putter for Stick.Putter.
                            if(audio.name == currentStick.ToString())
                            {
                                soundPlayer.clip = audio;
                                soundPlayer.Play();
                            }
                        }
                    }
                }
            }
        

    }

    public  void ChangeStick(Stick stickType)
    {
        stickNO = 0;

        foreach(GameObject stick in golfSticks)
        {
            if(stick.name == stickType.ToString())
            {
                currentStick = stickType;

                stick.SetActive(true);
            }
            else
            {
                stick.SetActive(false);
            }
        }
    }
}
