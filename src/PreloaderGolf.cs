/*
 * Startup-scene script: it caps the frame rate at 60 and shows a banner. GotoMainMenue shows the
 * loading panel, then loads the main menu scene after a delay.
 */
using UnityEngine;
using System.Collections;

public class PreloaderGolf : MonoBehaviour {
    public GameObject loadingPanel;
	// Use this for initialization
	void Start () {
        Application.targetFrameRate = 60;
        AdmobAds.Ads.ShowTopCentreBanner();
	}

    public void GotoMainMenue()
    {
        ButtonSound.instance.PlaySound(SoundType.Heavy);
        print("activating loading panel");
        loadingPanel.SetActive(true);
        StartCoroutine(loadScene());
    }
    IEnumerator loadScene()
    {

        // WaitForSeconds counts scaled time, so with timeScale at 0 the load would never start.
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("Mainmenuescene");
    }
}
