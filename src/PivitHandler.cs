using UnityEngine;

/// <summary>
/// Turns this object 3 degrees about Y on each press of the a or d input buttons.
/// </summary>
public class PivitHandler : MonoBehaviour {
        GameObject Ball;
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // Needs virtual buttons named a and d in the input settings.
            if (Input.GetButtonDown("a"))
                transform.Rotate(0, 3, 0);
            if (Input.GetButtonDown("d"))
                transform.Rotate(0, -3, 0);

        }
    }
