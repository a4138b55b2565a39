/*
 * Each frame while a target is assigned, snaps this object onto the target and records its
 * distance to the ball.
 */
using UnityEngine;

public class calculatedistance : MonoBehaviour
{
    public GameObject target;

    public Transform ball;
    float diff;
    void Start()
    {
        // The hierarchy root is used as the ball, replacing any reference assigned beforehand.
        ball = transform.root.gameObject.GetComponent<Transform>();
    }

    // Update is called once per frame
    private void Update()
    {




        if (target)
        {
            GameObject.FindGameObjectWithTag("target").GetComponent<Transform>();
            diff = Vector3.Distance(target.transform.position, ball.position);
            transform.position = target.transform.position;
        }
       else
        {
            print(Vector3.Distance(target.transform.position, this.transform.position));
        }
        
    }
}
