using UnityEngine;

/// <summary>
/// Empty component; has no effect on its object.
/// </summary>
public class StadingCameraImage : MonoBehaviour {

	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
