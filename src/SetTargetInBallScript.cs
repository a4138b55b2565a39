/*
 * Registers itself as BallHitManager's flagCamera and then deactivates. Each later enable moves it
 * back to the position it had at Awake.
 */
using UnityEngine;

public class SetTargetInBallScript : MonoBehaviour {

    private Vector3 resetTransform;
    public SetTargetInBallScript()
    {
        
    }
	void Awake () 
    {
        resetTransform = transform.position;
	}
    void OnEnable()
    {
        transform.position = resetTransform;

    }
	// Use this for initialization
	void Start () 
    {
        BallHitManager.Instance.flagCamera = gameObject;
        gameObject.SetActive(false);
	}
}
