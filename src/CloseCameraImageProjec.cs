using UnityEngine;
using UnityEngine.UI;

public class CloseCameraImageProjec : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Runs a component lookup every frame.
        gameObject.GetComponent<RawImage>().enabled = BallHitManager.ClosePlayerMode;

    }
}
