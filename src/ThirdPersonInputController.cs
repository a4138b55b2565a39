/*
 * Switches between two canvases by scale. Passing true shows the mobile controls and hides the
 * far-mode canvas; false does the reverse. Scaling to zero hides a canvas while its GameObject
 * stays active.
 */
using UnityEngine;

public class ThirdPersonInputController : MonoBehaviour {

    public GameObject mobileControlCanvas, FarmodeCanvas;
    public static ThirdPersonInputController Instance;

	// Use this for initialization
	void Start () 
    {
        Instance = gameObject.GetComponent<ThirdPersonInputController>();
	
	}
    public void setthirdpersonCanvas(bool status)
    {
        if (!status)
        {
            FarmodeCanvas.transform.localScale = Vector3.one;
            mobileControlCanvas.transform.localScale = Vector3.zero;
        }
        else
        {
            FarmodeCanvas.transform.localScale = Vector3.zero;
            mobileControlCanvas.transform.localScale = Vector3.one;
        }
    }
	
}
