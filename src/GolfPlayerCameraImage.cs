using UnityEngine;
using UnityEngine.UI;

public class GolfPlayerCameraImage : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The RawImage shows only when the close-player and third-person modes are both off.
        if(!BallHitManager.ClosePlayerMode && !BallHitManager.ThirdPersonMode)
        gameObject.GetComponent<RawImage>().enabled = true;
        else
            gameObject.GetComponent<RawImage>().enabled = false;

    }
}
