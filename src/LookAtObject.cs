using UnityEngine;

public class LookAtObject : MonoBehaviour
{
    public GameObject Target;

	// Use this for initialization
	void Start ()
    {
		
	}
	//looking at target
	void Update ()
    {
        // Follows the target every frame.
        transform.LookAt(Target.transform);
	}
}
