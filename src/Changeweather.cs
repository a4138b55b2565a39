using UnityEngine;

public class Changeweather : MonoBehaviour
{
    public Material[] skyboxes;
	int skyBoxNo;
    
	// Use this for initialization
	void Start ()
    {
        //setting previous skybox
        skyBoxNo = PlayerPrefs.GetInt("skybox");
        // Throws if the stored index is not less than skyboxes.Length, for example when this array
        // is shorter than the one that saved the index.
        RenderSettings.skybox = skyboxes[skyBoxNo];
    }


	/// <summary>
	/// changing sky box on the events
	/// </summary>
	public void ChangeWeather()
	{
		ButtonSound.instance.PlaySound(SoundType.Light);

		 skyBoxNo = PlayerPrefs.GetInt("skybox");

        // Wraps around, e.g. with 3 skyboxes index 2 goes back to 0.
        skyBoxNo = (skyBoxNo+1)%skyboxes.Length;

        RenderSettings.skybox = skyboxes[skyBoxNo];

        PlayerPrefs.SetInt("skybox", skyBoxNo);
	}
}
