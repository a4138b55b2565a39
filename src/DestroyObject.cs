using UnityEngine;

/// <summary>
//this script is used for destroy hit particle effect and obstacle hit after time completes  
/// </summary>
public class DestroyObject : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Every instance destroys itself 4 seconds after Start.
        Invoke("DestroyThis", 4f);		
	}
	// destroying the object after four seconds
	void DestroyThis()
    {
        Destroy(gameObject);   
    }
}
