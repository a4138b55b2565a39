/*
 * On each enable, snaps the third-person object and its camera back to their parents' origins.
 */
using UnityEngine;

public class ThirdPersonPositionController : MonoBehaviour {
    public GameObject thirdPersonObject;
    public GameObject thirdPersonCamera;
    void OnEnable()
    {
        thirdPersonObject.transform.localPosition=Vector3.zero;
        thirdPersonCamera.transform.localPosition = Vector3.zero;
    }
	
	
}
