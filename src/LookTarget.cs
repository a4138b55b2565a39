using UnityEngine;

public class LookTarget : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
}
