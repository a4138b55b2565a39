using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script not being used after removing axis swith button from the game
/// </summary>
public class DirectionRotator : MonoBehaviour
{
    GameObject Ball;

    /// <summary>
    /// Seven preset angles in degrees, symmetric around 0.
    /// </summary>
    int[] Angles = { -40, -30, - 20, 0, 20, 30, 40 };
    int AngleVal;
    bool forwardMode = true;
    bool BackwardMode;
    int counter;


    public Slider Rot_slider;

    /// <summary>
    /// None of these fields is read by the update methods, which are empty.
    /// </summary>
    void Start ()
    {
        Ball = this.gameObject;
    }

    // Update is called once per frame
    void Update ()
    {
    }

    /// <summary>
    /// //Chnages direction of the ball on the specific rotation
    /// </summary>
    public void UpdateBallRotation(Slider Rot_slider)
    {
    }
}
