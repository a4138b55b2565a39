using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the raw image only in third person mode, checked every frame.
/// </summary>
public class ThirdPersonCameraImage : MonoBehaviour {

	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        gameObject.GetComponent<RawImage>().enabled =  BallHitManager.ThirdPersonMode;
	}
}
