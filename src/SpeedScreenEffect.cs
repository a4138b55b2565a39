/*
 * Exposes the first instance that starts as Instance and caches its Animator; later instances
 * leave Instance unchanged.
 */
using UnityEngine;

public class SpeedScreenEffect : MonoBehaviour {

    public static SpeedScreenEffect Instance;
    private Animator speedAnimator;
    // Use this for initialization
	void Start () 
    {
        if(!Instance)
        {
            Instance = gameObject.GetComponent<SpeedScreenEffect>();
        }

        speedAnimator = gameObject.GetComponent<Animator>();
	}
	
}
