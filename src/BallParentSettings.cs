using UnityEngine;

/// <summary>
/// Each frame copies the ball's local position into this object's world position.
/// </summary>
public class BallParentSettings : MonoBehaviour
{
    public Transform Ball;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Ball.localPosition;
    }
}
