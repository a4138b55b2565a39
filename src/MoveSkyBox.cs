using UnityEngine;

/// <summary>
/// Applying the saved skybox to the scene
/// </summary>
public class MoveSkyBox : MonoBehaviour
{
    public Material[] skyBoxes;
    int skyBoxNo;
    public float speed = 5;
	// Use this for initialization
	void Start ()
    {
        //getting current basckground
        skyBoxNo = PlayerPrefs.GetInt("skybox");
        // The stored index must be within this array, which needs to match the one in
        // Changeweather.
        RenderSettings.skybox = skyBoxes[skyBoxNo];
    }
}
