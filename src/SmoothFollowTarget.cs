using UnityEngine;

public class SmoothFollowTarget : MonoBehaviour {
    public Transform target;
    public float height = 1;
	
	// Update is called once per frame
	void Update () 
    {
       // height scales the Y position rather than adding to it: y 2 with height 1.5 gives 3.
       transform.position = new Vector3(target.position.x, target.position.y * height, target.position.z);
      
	}
}
