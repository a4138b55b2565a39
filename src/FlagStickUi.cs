/*
 * A static instance that moves the flag direction image and shows the ball's flight distance on a
 * counter text while a shot is in flight.
 */
using UnityEngine;
using UnityEngine.UI;
public class FlagStickUi : MonoBehaviour
{
    public static FlagStickUi instance;
    public Image flagImage;    
    public Animator CounterTextAnimtor;
    private bool activatedBefore;
    public Text CounterText;
    private void Awake()
    {
        instance = this;
    }
   //Reset the direction Arrow telling the shorted path to the flags
    public void ResetFlagDirection(Vector3 position)
    {
        flagImage.transform.position = position;
    }

    //Showing the overall distance on the screen
    public void showOnScreendistance()
    {
        // If instance is still unset, this call only assigns it and shows nothing, so the distance
        // appears from the next call on.
        if (!instance)
        {
            instance = GetComponent<FlagStickUi>();
        }
        else 
        {
            if (BallHitManager.Shothitted)
            {
                if (CounterTextAnimtor)
                {
                    if (CounterTextAnimtor.gameObject.activeSelf == false)
                    {
                        // Turns the counter object on the first time it is found inactive during a
                        // shot.
                        CounterTextAnimtor.gameObject.SetActive(true);
                    }
                    CounterText.text = BallHitManager.BallDistance.ToString();
                }
                else { Debug.LogError("Text AnimatorComponent no recieved"); }
            }
            else
            {
                // With no shot in flight, clearing the "CounterAnim" bool lets the animator hide
                // the counter.
                CounterTextAnimtor.SetBool("CounterAnim", false);
            }
        }
    }
    //Disable the distance flag on shot hit
    public void DiableOnScreenDistance()
    {
        CounterTextAnimtor.SetBool("CounterAnim", false);
        activatedBefore = false;
    }
}
