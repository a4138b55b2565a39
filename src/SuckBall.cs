/*
 * Trigger zone that slows a ball. When a BallModel-tagged collider enters, the velocity of the
 * Rigidbody on its root is cut to 35%, provided its speed is at least 0.3.
 */
using UnityEngine;

public class SuckBall : MonoBehaviour {
    bool slowedSpeed;
    float slowFactor=0.35f;
    // Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider collider)
    {
        // slowedSpeed blocks repeated slowing until a BallModel collider exits.
        if(!slowedSpeed)
        if (collider.gameObject.CompareTag("BallModel"))
        {
            Debug.LogError("Ball Reached in slow region");
            Rigidbody ballRigidBody = collider.transform.root.GetComponent<Rigidbody>();
            if(ballRigidBody.velocity.magnitude>=0.3f)
            ballRigidBody.velocity *=slowFactor;
            slowedSpeed = true;
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.CompareTag("BallModel"))
        {
            slowedSpeed = false;
        }
    }
}
