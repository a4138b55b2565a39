using UnityEngine;

/// <summary>
/// Start and Update have empty bodies.
/// </summary>
public class BallFeatures : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
